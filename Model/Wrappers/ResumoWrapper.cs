/*
 * Holds three strings; TOTAL is text, so it needs parsing for any arithmetic.
 */
namespace Model.Wrappers
{
    public class ResumoWrapper
    {
        public string DESCRICAO { get; set; }
        public string TOTAL { get; set; }
        public string TITULO { get; set; }
    }
}
