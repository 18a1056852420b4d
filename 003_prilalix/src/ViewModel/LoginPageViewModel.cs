using System.Windows;
using prilalix.ViewModel.Commands;
using prilalix.Resources;
using ncore;
using nbiz.logic;
using nbiz;
using nbiz.dal;
using prilalix.Common;
using nmbiz.MessageHandlers;

namespace prilalix.ViewModel
{
    /// <summary>
    /// Steps are numbered 0 to 3 in listed order.
    /// </summary>
    public enum LoginPageOperationStep
    {
        Login,
        FetchCode,
        Verify,
        SetAccount
    }
    /// <summary>
    /// kLoginConfirm is 0, so an unassigned value reads as a confirmation state.
    /// </summary>
    public enum MultiLoginState
    {
        kLoginConfirm,
        kLogined,
        kLoginFailed
    }
}
