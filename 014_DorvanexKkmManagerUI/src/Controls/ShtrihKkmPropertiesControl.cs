/*
 * Edits a ShtrihSettings object through data-bound editors fed by bsParams. SetDataSource attaches
 * a settings instance and ResetDataSource detaches it. Changing the connection type shows or hides
 * the COM and TCP/IP groups.
 */
using System;
using DevExpress.Legacy.Extensions.Win.Common;
using Open.Kkm.Shtrih.Enums;
using Dorvanex.Kkm.Manager.Api.Helpers;
using Open.Kkm.Shtrih;

namespace Dorvanex.Kkm.Manager.UI.Controls
{
  public partial class ShtrihKkmPropertiesControl : DevExpress.XtraEditors.XtraUserControl
  {
    public ShtrihKkmPropertiesControl()
    {
      InitializeComponent();
      // Passes OnPropertyChanged for the layout's bindings, so edits reach the settings object as
      // the user types rather than on validation.
      DxHelper.SetDataSourceUpdateMode(dataLayoutControl1, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
    }

    public void SetDataSource(ShtrihSettings iKkmParams)
    {
      bsParams.DataSource = iKkmParams;
    }

    public void ResetDataSource()
    {
      // Assigning the type keeps the binding schema but drops the instance, so later edits no
      // longer reach the previous settings.
      bsParams.DataSource = typeof(ShtrihSettings);
    }

    private void ConnectionTypeImageComboBoxEdit_EditValueChanged(object sender, EventArgs e)
    {
      // EmulatorFr and null hide both groups, LocalComVcom shows only COM, and every other listed
      // type shows both.
      switch (ConnectionTypeImageComboBoxEdit.EditValue as Shtrih_ConnectionType?)
      {
        case Shtrih_ConnectionType.LocalComVcom:
          groupCom.SetVisible(true);
          groupTcpIp.SetVisible(false);
          break;
        case Shtrih_ConnectionType.TcpIpServerFr:
          groupCom.SetVisible(true);
          groupTcpIp.SetVisible(true);
          break;
        case Shtrih_ConnectionType.Dcom_ServerFr:
          groupCom.SetVisible(true);
          groupTcpIp.SetVisible(true);
          break;
        case Shtrih_ConnectionType.ESCAPE:
          groupCom.SetVisible(true);
          groupTcpIp.SetVisible(true);
          break;
        case Shtrih_ConnectionType.EmulatorFr:
          groupCom.SetVisible(false);
          groupTcpIp.SetVisible(false);
          break;
        case Shtrih_ConnectionType.TcpIpSocket:
          groupCom.SetVisible(true);
          groupTcpIp.SetVisible(true);
          break;
        case null:
          groupCom.SetVisible(false);
          groupTcpIp.SetVisible(false);
          break;

        default:
          // Any enum value not listed above throws from inside this event handler.
          throw new ArgumentOutOfRangeException();
      }
    }

  }
}
