namespace Obsalin
{
    /// <summary>
    /// A page of the host that keeps the account it works for and the host's menu, which it calls
    /// back (through dynamic) with counts and leads.
    /// </summary>
    public class FrmWithCallBack : Sunny.UI.UIPage
    {
        protected readonly Account Account;
        protected readonly object FrmMenu;

        public FrmWithCallBack(Account account, object frmMenu)
        {
            Account = account;
            FrmMenu = frmMenu;
        }
    }
}
