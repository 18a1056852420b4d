/*
 * Declares the steps Login, FetchCode, Verify and SetAccount, valued zero to three.
 */
using System.Windows;
using prilalix.Resources;
using nbiz;
using prilalix.Common;

namespace prilalix.ViewModel
{
    public enum LoginPageOperationStep
    {
        Login,
        FetchCode,
        Verify,
        SetAccount
    }
}
