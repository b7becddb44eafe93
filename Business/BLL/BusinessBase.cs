namespace Business.BLL
{
    /// <summary>
    /// Base das classes de negócio.
    /// </summary>
    public class BusinessBase
    {
    }
}
