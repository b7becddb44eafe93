using System.ComponentModel;

namespace Exceptions
{
    /// <summary>
    /// Severity levels start at 1, so default(EnumLevelException) is 0 and matches no named member.
    /// </summary>
    public enum EnumLevelException
    {
        /// <summary>
        /// Each Description text is the member name spelled exactly, including "Infraestructure".
        /// </summary>
        [Description("BusinessWarning")]
        BusinessWarning = 1,
        [Description("BusinessInformation")]
        BusinessInformation = 2,
        [Description("BusinessException")]
        BusinessException = 3,
        [Description("InfraestructureWarning")]
        InfraestructureWarning = 4,
        [Description("InfraestructureInformation")]
        InfraestructureInformation = 5,
        [Description("InfraestructureException")]
        InfraestructureException = 6,
        [Description("ApplicationSuccess")]
        ApplicationSuccess = 7,
        [Description("ApplicationError")]
        ApplicationError = 8
    }
}
