using System;

namespace Extensions
{
    public static class MathExtensions
    {
        #region Métodos

        /// <summary>
        /// Arredonda para cima na quantidade de casas decimais informada.
        /// </summary>
        public static double Ceiling(double valor, int casasDecimais)
        {
            double fator = Math.Pow(10, casasDecimais);
            return Math.Ceiling(valor * fator) / fator;
        }

        #endregion
    }
}
