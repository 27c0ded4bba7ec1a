/*
 * Holds the names of the email templates for forgot-password and email-verification messages, each
 * with an OTP variant.
 */
namespace MelbeLor.Identity.Constants;

public struct EmailTemplateNameConst
{
    /// <summary>
    /// nameof makes each value equal to its own constant name.
    /// </summary>
    public const string ForgotPasswordEmailTemplate = nameof(ForgotPasswordEmailTemplate);
    public const string ForgotPasswordOtpEmailTemplate = nameof(ForgotPasswordOtpEmailTemplate);
    public const string VerifyEmailTemplate = nameof(VerifyEmailTemplate);
    public const string VerifyEmailOtpTemplate = nameof(VerifyEmailOtpTemplate);
}
