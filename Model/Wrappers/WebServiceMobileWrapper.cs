/*
 * Bundles many of the wrapper lists into one object marked Serializable, grouping each base list
 * with its per-language companion. The entries reference each other only by matching ID values,
 * such as IDLINHATINTA and IDBASECOR in linhastintasbasescores, so a reader joins them by ID
 * rather than following object references.
 */
using Model.Wrappers;
using System;
using System.Collections.Generic;

namespace Model.Wrappers
{
    [Serializable]
    public class WebServiceMobileWrapper
    {
        /// <summary>
        /// Public fields rather than properties, each null until assigned, so a consumer must check
        /// every list before use.
        /// </summary>
        public List<IdiomaWrapper> idiomas;
        public List<UnidadesMedidasWrapper> unidadesmedida;
        public List<UnidadesMedidasIdiomasWrapper> unidadesmedidaidiomas;

        public List<EmbalagensWrapper> embalagens;
        public List<EmbalagensIdiomasWrapper> embalagensidiomas;

        public List<BasesCoresWrapper> basescores;

        public List<MontadoraWrapper> montadoras;
        public List<ModelosMontadorasWrapper> modelos;
        public List<ModelosAnoFabricacaoWrapper> modelosanosfabricacao;

        public List<LinhasTintasWrapper> linhastintas;
        public List<LinhasTintasIdiomasWrapper> linhastintasidiomas;
        public List<LinhasTintasBasesCoresWrapper> linhastintasbasescores;

        public List<TiposCoresWrapper> tiposcores;
        public List<TiposCoresIdiomasWrapper> tiposcoresidiomas;

        public List<GruposCoresWrapper> gruposcores;
        public List<GruposCoresIdiomasWrapper> gruposcoresidiomas;

        public List<TiposFormulasWrapper> tiposformulas;
        public List<TiposFormulasIdiomasWrapper> tiposformulasidiomas;

        public List<FormulaWrapper> formulaselsato;
        public List<BasesFormulasWrapper> basesformulas;

        public List<ModelosFormulaWrapper> modelosformulas;        
    }
}
