using System; using System.Threading; using System.Windows.Forms; using BralaTix; using Xunit;
namespace Suite.Tests { public class RadTmp { [Fact] public void RadMainTmp() {
 var host = new Form(); host.Show();
 frmWait w = null;
 w = new frmWait(new Thread(() => { Thread.Sleep(300); ThreadFunction.SetControlVisible(host, w, false); }));
 w.VisibleChanged += (s, e) => { if (!w.Visible) w.DialogResult = DialogResult.OK; };
 new Thread(() => { Thread.Sleep(10000); System.IO.File.WriteAllText("/tmp/radtmp.txt", "HUNG"); Environment.Exit(4); }) { IsBackground = true }.Start();
 w.ShowDialog();
 System.IO.File.WriteAllText("/tmp/radtmp.txt", "RETURNED");
}}}
