/*
 * Declares steps kStepInitialize through kStepVerifyCode, valued zero through three.
 */
using System.Windows;
using prilalix.Resources;

namespace prilalix.ViewModel
{
    public enum ChangeBindingStep
    {
        kStepInitialize,
        kStepVerifyPassword,
        kStepInputPhone,
        kStepVerifyCode
    }
}
