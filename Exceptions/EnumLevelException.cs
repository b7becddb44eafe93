/*
 * Lists the levels that every CustomExceptionHandler constructor requires; each member's
 * Description text equals its name and can be read through DescriptionAttribute by reflection.
 */
using System.ComponentModel;

namespace Exceptions
{
    /// <summary>
    /// Values run from 1 to 15 with no zero member, so default(EnumLevelException) is 0 and matches
    /// no named level.
    /// </summary>
    public enum EnumLevelException
    {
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
        ApplicationError = 8,
        [Description("Aviso")]
        Aviso = 9,
        [Description("Alerta")]
        Alerta = 10,
        [Description("Erro")]
        Erro = 11,
        [Description("Exception")]
        Exception = 12,
        [Description("Warning")]
        Warning = 13,
        [Description("OK")]
        OK = 14,
        [Description("Information")]
        Information = 15
    }
}
