/*
 * Loads a formula and its color bases from the standard or the client-specific source, chosen by
 * the constructor flag. It then scales each base to a package volume, prices it with cost events,
 * and spreads each weighing over the remaining bases. State lives in fields: callers set _formula,
 * _embalagem and _volumeEmbalagem, and ObterFormula caches the unit conversions.
 * ObterBasesFormulas fills the base and event lists that CalcularTotais and CalcularPesagem then
 * read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model.Wrappers;
using Persistence.DAO;

namespace Business.BLL
{
    public class FormulaBLL : Business.BLL.BusinessBase
    {
        #region Propriedades

        private FORMULAS _FORMULA;
        private FORMULASCLIENTE _FORMULACLIENTE;
        private CONVERSAOUNIDADEMEDIDA _CONVERSAOUNIDADEMEDIDA;
        public FormulaWrapper _formula { get; set; }
        public List<EventoCustoWrapper> _listaEventosCustos; 
        /// <summary>
        /// Filled by ObterBasesFormulas and changed in place by CalcularBases and CalcularPesagem,
        /// so its items hold the latest quantity, price and amount still to weigh.
        /// </summary>
        public List<BasesFormulasWrapper> _listaBasesFormulas;
        private List<ConversaoUnidadeMedidaWrapper> _listaConversaoUnidadeMedida;
        public double _volumeEmbalagem { get; set; }
        public EmbalagensWrapper _embalagem { get; set; }
        public double _TotalEmbalagem { get; set; }
        public double _TotalBases { get; set; }
        /// <summary>
        /// When set, ObterBasesFormulas drops DILUIDOR bases, as _desconsiderarResina drops RESINA
        /// bases, before scaling, so only the remaining bases fill the package volume.
        /// </summary>
        public bool _desconsiderarDiluente;
        public bool _desconsiderarResina;
        /// <summary>
        /// False reads FORMULAS, true reads FORMULASCLIENTE; the flag is also passed when each
        /// base's package unit is looked up.
        /// </summary>
        private bool _personalizado;
        #endregion

        #region Métodos

        public FormulaBLL(bool Personalizado = false)
        {
            _personalizado = Personalizado;
            _FORMULA = new FORMULAS();
            _FORMULACLIENTE = new FORMULASCLIENTE();
            _CONVERSAOUNIDADEMEDIDA = new CONVERSAOUNIDADEMEDIDA();
        }

        public FormulaWrapper ObterFormula(FormulaWrapper formula)
        {
            try
            {
                // ConverterUnidadeMedida reads only this cache, so CalcularBases with differing
                // units depends on this call having run.
                _listaConversaoUnidadeMedida = _CONVERSAOUNIDADEMEDIDA.ObterTodos();

                if (!_personalizado)
                    return _FORMULA.ObterFormula(formula);
                else
                    return _FORMULACLIENTE.ObterFormula(formula);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public List<ModelosMontadorasWrapper> ObterModelosMontadoras()
        {
            try
            {
                return _FORMULA.ObterModelosMontadoras(_formula);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ObterBasesFormulas()
        {
            try
            {
                List<BasesFormulasWrapper> lstBaseFormulas;

                if (!_personalizado)
                    lstBaseFormulas = _FORMULA.ObterBasesFormulas(_formula);
                else
                    lstBaseFormulas = _FORMULACLIENTE.ObterBasesFormulas(_formula);

                if (_desconsiderarResina)
                    lstBaseFormulas = lstBaseFormulas.Where(x => x.RESINA == false).ToList();

                if (_desconsiderarDiluente)
                    lstBaseFormulas = lstBaseFormulas.Where(x => x.DILUIDOR == false).ToList();


                _listaBasesFormulas = lstBaseFormulas;

                // Paint lines are always read through FORMULAS, even in client mode. The events
                // loaded next must exist before CalcularBases, because CalculaValor applies them
                // to every price.
                _listaBasesFormulas.ForEach(item =>
                {
                    item.LINHASTINTAS = _FORMULA.ObterLinhasTintasBaseCore(item);
                    item.FALTAPESAR = item.QUANTIDADEBASECOR;
                });

                CarregarEventosCustos();

                CalcularBases();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void CarregarEventosCustos()
        {
            EventoCustoBLL _eventoCustoBLL = new EventoCustoBLL();
            _listaEventosCustos = _eventoCustoBLL.ObterDados();

        }

        /// <summary>
        /// Only events flagged EMBALAGEM touch the package, in ascending PRIORIDADE, each acting on
        /// the running total. Any operation other than DESCONTO, in any case, counts as an
        /// increase. So 10 with a 10% DESCONTO then a 10% increase gives 9, then 9.9. Bases are
        /// just summed, since CalcularBases already applied the events to their PRECO.
        /// </summary>
        public void CalcularTotais()
        {
            double TotalEmbalagem = _embalagem.PRECOUNITARIO;
            double TotalBases = _listaBasesFormulas.Sum(x => x.PRECO);

            if (_listaEventosCustos.Any())
            {
                foreach (var itemEvento in _listaEventosCustos.OrderBy(x => x.PRIORIDADE))
                {
                    if (itemEvento.OPERACAO.ToUpper() == "DESCONTO")
                    {
                        if (itemEvento.EMBALAGEM)
                        {
                            TotalEmbalagem -= TotalEmbalagem * itemEvento.PERCENTUAL / 100;
                        }
                    }
                    else
                    {
                        if (itemEvento.EMBALAGEM)
                        {
                            TotalEmbalagem += TotalEmbalagem * itemEvento.PERCENTUAL / 100;
                        }
                    }
                }
            }
            _TotalEmbalagem = TotalEmbalagem;
            _TotalBases = TotalBases;
        }

        /// <summary>
        /// Formula volume is the sum of quantity over density, and each quantity is multiplied by
        /// package volume over that sum. Example: 100 at density 1.25 and 60 at 1.5 give 80 + 40 =
        /// 120, and a package volume of 600 gives a factor of 5, so the quantities become 500 and
        /// 300.
        /// </summary>
        private void CalcularBases()
        {
            double VolumeFormula = 0;
            double VolumeEmbalagem;
            double fatorCalculo;
     

            VolumeEmbalagem = ConverterUnidadeMedida(_embalagem.IDUNIDADEMEDIDA, 62, _volumeEmbalagem);
            
            var lstBases = _listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM).ToList();

            lstBases.ForEach(item =>
            {
                VolumeFormula += item.QUANTIDADEBASECOR / item.DENSIDADEBASE;
            });

            fatorCalculo = VolumeEmbalagem / VolumeFormula;

            _listaBasesFormulas.ForEach(item =>
            {
                double Base;
                double unidadeMedida;

                // The stored quantity is rounded to one decimal, but the unrounded Base is what
                // gets priced below.
                Base = item.QUANTIDADEBASECOR * fatorCalculo;
                item.QUANTIDADEBASECOR = Math.Round(Base,1);

                int unidMedidaEmbalagem = new EMBALAGENS().ObterUnidadeMedidaEmbalagem(item.IDBASECOR, _personalizado);

                unidadeMedida = ConverterUnidadeMedida(unidMedidaEmbalagem, _embalagem.IDUNIDADEMEDIDA, item.VOLUMEEMBALAGEM);

                // Base price over converted package volume times density, divided by 1000 and
                // passed to MathExtensions.Ceiling with 4 decimals. A price of 50, volume 1 and
                // density 1.25 give 50 / 1.25 / 1000 = 0.04.
                item.CUSTOGRAMA = Extensions.MathExtensions.Ceiling((item.PRECO / (unidadeMedida * item.DENSIDADEBASE)) / 1000, 4);

                // PRECO is replaced by the event-adjusted cost of the scaled quantity, the value
                // CalcularTotais sums.
                item.PRECO = CalculaValor(Base * item.CUSTOGRAMA, item);
                item.FALTAPESAR = item.QUANTIDADEBASECOR;
            });
        }

        /// <summary>
        /// Applies each event in ascending PRIORIDADE to the running value: IDLINHATINTA 0 hits
        /// every base, any other id only bases whose LINHASTINTAS contain it. Example: 100 with a
        /// matching 10% DESCONTO and then a general 5% increase becomes 90, then 94.5.
        /// </summary>
        private double CalculaValor(double valorItem, BasesFormulasWrapper baseFormula)
        {
            if (_listaEventosCustos.Any()) //Existem evetos no sistema?
            {
                foreach (var item in _listaEventosCustos.OrderBy(x => x.PRIORIDADE))
                {
                    if (item.OPERACAO.ToUpper() == "DESCONTO")
                    {
                        if (item.IDLINHATINTA == 0)
                        {
                            valorItem -= (valorItem / 100) * item.PERCENTUAL;
                        }
                        else if (baseFormula.LINHASTINTAS.Any(y => y.IDLINHATINTA == item.IDLINHATINTA))
                        {
                            valorItem -= (valorItem / 100) * item.PERCENTUAL;
                        }
                    }
                    else
                    {
                        if (item.IDLINHATINTA == 0)
                        {
                            valorItem += (valorItem / 100) * item.PERCENTUAL;
                        }
                        else if (baseFormula.LINHASTINTAS.Any(y => y.IDLINHATINTA == item.IDLINHATINTA))
                        {
                            valorItem += (valorItem / 100) * item.PERCENTUAL;
                        }
                    }
                }

            }

            return valorItem;
        }

        /// <summary>
        /// Spreads the deviation between Pesado and BaseFormula's remaining amount to every other
        /// base in the same proportion. Example: remaining 50 and weighed 55 is +10%. Another base
        /// of 30 with 30 still to weigh becomes 33 with 33 to weigh, and the weighed base grows by
        /// 5 with nothing left.
        /// </summary>
        public void CalcularPesagem(BasesFormulasWrapper BaseFormula, double Pesado)
        {
            try
            {
                double diferenca = 0;
                double desejado = 0;
                double pDiferenca = 0;
                double volumeAtual = 0;
                double diferencaAtual = 0;

                desejado = Math.Round(BaseFormula.FALTAPESAR, 2);
                diferenca = Pesado - desejado;
                diferencaAtual = diferenca;

                // With nothing left on this base the percentage stays 0, so the other bases keep
                // their quantities.
                if (desejado > 0)
                    pDiferenca = diferenca / desejado * 100;

                var lstFormulas = _listaBasesFormulas.OrderBy(x => x.ORDEMPESAGEM).ToList();

                lstFormulas.ForEach(item =>
                {
                    // A zero weight only sets the chosen base's remaining amount to 0 and leaves
                    // every other base untouched.
                    if (Pesado == 0) //Se não ouve pesagem
                    {
                        if (item.IDBASECOR == BaseFormula.IDBASECOR)
                        {
                            item.FALTAPESAR = Pesado;
                        }
                    }
                    else
                    {
                        if (item.IDBASECOR != BaseFormula.IDBASECOR)
                        {
                            double pesado;
                            desejado = Math.Round(item.QUANTIDADEBASECOR, 2);

                            double pesadoBase = desejado + ((pDiferenca * desejado) / 100);

                            diferenca = pesadoBase - desejado;
                            desejado = desejado + diferenca;
                            diferenca = diferenca + item.FALTAPESAR;

                            pesado = Math.Round(item.QUANTIDADEBASECOR, 2);

                            if (pesado < item.QUANTIDADEBASECOR)
                                pesado = pesado + 0.01;

                            item.QUANTIDADEBASECOR = desejado;

                            // Rounds to two decimals and adds 0.01 when that fell below the true
                            // value, so 33.333 becomes 33.34. The result is then capped at the new
                            // quantity.
                            double pesadoatual = Math.Round(diferenca, 2);

                            if (pesadoatual < diferenca)
                                pesadoatual = pesadoatual + 0.01;

                            if (pesadoatual > desejado)
                                pesadoatual = desejado;

                            item.FALTAPESAR = pesadoatual;

                        }
                        else
                        {
                            // Uses diferencaAtual because diferenca and desejado are overwritten
                            // while other bases are processed in the same loop.
                            item.QUANTIDADEBASECOR = item.QUANTIDADEBASECOR + diferencaAtual;
                            item.FALTAPESAR = 0;
                        }
                    }
                    volumeAtual = volumeAtual + desejado;

                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Equal units return the value unchanged. Otherwise only the cached row for this exact
        /// origin and destination pair is used, multiplying when TIPOFATOR is "*" and dividing
        /// otherwise. So 2 with a "*" factor of 1000 gives 2000; the reverse pair is never tried.
        /// </summary>
        private double ConverterUnidadeMedida(int IdUnidadeOrigem, int IdUnidadeDestino, double valor)
        {
            double retorno = 0;

            if (IdUnidadeOrigem == IdUnidadeDestino)
            {
                retorno = valor;
            }
            else
            {
                var fator = _listaConversaoUnidadeMedida.FirstOrDefault(x => x.IDUNIDADEMEDIDA_ORIGEM == IdUnidadeOrigem && x.IDUNIDADEMEDIDA_DESTINO == IdUnidadeDestino);

                if (fator.TIPOFATOR == "*")
                {
                    retorno = valor * fator.FATOR;
                }
                else
                {
                    retorno = valor / fator.FATOR;
                }
            }
            return retorno;
        }
        #endregion
    }
}
