/*
 * A plain holder that pairs a Codigo string with a Descricao string.
 */
namespace ZenveVik.SystemZenveVik
{
    public class ClassAux
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }


    }
}
