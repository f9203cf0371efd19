using DevExpress.XtraEditors;
using Open.Kkm.Atol;
using Open.Kkm.Shtrih;
using Dorvanex.Kkm.Manager.Api.Helpers;
using System.Windows.Forms;

namespace Dorvanex.Kkm.Manager.UI.Controls
{
    public partial class TextKkmPropertiesControl : XtraUserControl
    {
        public TextKkmPropertiesControl()
        {
            // Must run first, since it creates dataLayoutControl1, which the update-mode call
            // below uses.
            InitializeComponent();
            // Старые версии библиотеки не позволяют 
            //изменить эти параметры из диалога. Поэтому...
            DxHelper.SetDataSourceUpdateMode(
                dataLayoutControl1, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
