using Obsalin.Renrenor;
using Obsalin.Shared;
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmGallaDex FrmPlugin;
        public readonly FrmTemplate FrmTemplate;
        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmGallaDex(account, frmMenu);
            // FrmTemplate takes the FrmPlugin built above, so this order must stay.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }
        public string Name()
        {
            return Account.Code + Module1.SERT("야", 1999357265) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return FrmTemplate;
        }

        /// <summary>
        /// With no await, this runs synchronously and returns a completed task.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }

        /// <summary>
        /// Stopping closes the working window.
        /// </summary>
        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }

}
