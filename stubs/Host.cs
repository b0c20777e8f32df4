/*
 * Stand-in for the host program that loads this plug-in: its account, the plug-in interface, the
 * template window around a plug-in's page, its App helpers, and the menu that a plug-in calls back
 * through dynamic (result counts and the lead lists, kept in memory). Main does the host's part:
 * loads the plug-in assembly, creates an Account and the menu, creates the plug-in, shows
 * PluginForm() and calls Start().
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin
{
    public class Account
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    /// <summary>The host's window around a plug-in's page.</summary>
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, object frmMenu, Form page)
        {
            Text = account.Name;
            ClientSize = page.ClientSize;
            page.TopLevel = false;
            page.FormBorderStyle = FormBorderStyle.None;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
            page.Show();
        }
    }

    public static class App
    {
        /// <summary>The forms that take the texts again when the host's language changes.</summary>
        public static readonly List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string code = "")
        {
            Console.Error.WriteLine(string.IsNullOrEmpty(code) ? message : code + " " + message);
        }
    }

    public class LeadList
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<object> Leads { get; } = new List<object>();
    }

    /// <summary>The host's menu: it shows each account's counts and keeps the lead lists.</summary>
    public class FrmMenu
    {
        public readonly Dictionary<string, string> ResultCounts = new Dictionary<string, string>();
        public readonly Dictionary<string, string> LeadCountsReceived = new Dictionary<string, string>();
        public readonly List<LeadList> Lists = new List<LeadList>();

        public void UpdateResultCount(Account account, string count) => ResultCounts[account.Id] = count;

        public void SetDataLeadCountReceived(Account account, string count) => LeadCountsReceived[account.Id] = count;

        public List<LeadList> GetLists() => Lists.ToList();

        public LeadList AddList(string name)
        {
            var list = new LeadList { Id = (Lists.Count + 1).ToString(), Name = name };
            Lists.Add(list);
            return list;
        }

        /// <summary>Adds the lead to the list or replaces the one with the same Url: "inserted", "updated", or "ignored" for an unknown list.</summary>
        public string SaveLead(string listId, object lead)
        {
            var list = Lists.FirstOrDefault(l => l.Id == listId);
            if (list == null)
            {
                return "ignored";
            }
            var url = (string)((dynamic)lead).Url;
            var index = list.Leads.FindIndex(l => (string)((dynamic)l).Url == url);
            if (index < 0)
            {
                list.Leads.Add(lead);
                return "inserted";
            }
            list.Leads[index] = lead;
            return "updated";
        }
    }

    public static class Program
    {
        /// <summary>Usage: Host.exe [plug-in.dll]; the default is Obsalin.dll beside Host.exe.</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var path = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Obsalin.dll"));
            var type = Assembly.LoadFrom(path).GetTypes().First(t => typeof(IPlugin2).IsAssignableFrom(t));
            var menu = new FrmMenu();
            menu.AddList("Leads");
            var account = new Account { Id = "1", Code = type.Assembly.GetName().Name, Name = Environment.UserName };
            var plugin = (IPlugin2)Activator.CreateInstance(type, account, menu);
            var form = plugin.PluginForm();
            form.Shown += async (s, e) => await plugin.Start();
            form.FormClosed += (s, e) => plugin.Stop();
            Application.Run(form);
        }
    }
}
