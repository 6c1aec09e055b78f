/*
 * Logging preferences: a disable switch, email settings (SMTP server, addresses, subject, port,
 * credentials and SSL), email filters by type, priority and category, instant messaging, log
 * growth type and maximum size, copying to the system log, diagnostics level, and delayed update
 * and new-log event options. Copy takes another ILogPrefs instance.
 */
using System;

namespace Foundation.Interfaces
{
    public interface ILogPrefs
    {
        void Copy(ILogPrefs pref);

        Boolean Disable { get; set; }
        Boolean SendEmail { get; set; }
        String SMTPserver { get; set; }
        String EmailAddress { get; set; }
        String EmailSubject { get; set; }
        String EmailFrom { get; set; }
        /// <summary>
        /// These nine email flags use the same type, priority and category names as the
        /// WarningOptions bits, which add a further PriorityNone bit.
        /// </summary>
        Boolean EmailSendTypeError { get; set; }
        Boolean EmailSendTypeWarning { get; set; }
        Boolean EmailSendTypeInfo { get; set; }
        Boolean EmailSendPriorityHigh { get; set; }
        Boolean EmailSendPriorityMedium { get; set; }
        Boolean EmailSendPriorityLow { get; set; }
        Boolean EmailSendCategoryDevice { get; set; }
        Boolean EmailSendCategoryProtocol { get; set; }
        Boolean EmailSendCategoryApplication { get; set; }
        Boolean UseAdvancedOptions { get; set; }
        UInt16 ServerPort { get; set; }
        String UserName { get; set; }
        String Password { get; set; }
        Boolean Ssl { get; set; }
        Boolean SendIM { get; set; }
        /// <summary>
        /// GrowthType is the byte-based eLogGrowthType, while MaxSize is a UInt64 and DelayTime is
        /// a plain int.
        /// </summary>
        eLogGrowthType GrowthType { get; set; }
        UInt64 MaxSize { get; set; }
        Boolean CopyToSystemLog { get; set; }
        Int32 DiagnosticsLevel { get; set; }
        bool DelayedUpdate { get; set; }
        bool FireNewLogEvent { get; set; }
        int DelayTime { get; set; }
    }
}
