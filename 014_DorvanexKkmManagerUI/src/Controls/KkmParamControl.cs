/*
 * Shows one KkmParam in bound editors: SetDataSource points the binding source at that object,
 * edits write back into it, and GetValue returns the same instance.
 */
using System.Windows.Forms;
using Open.Kkm.Base.Params;
using DevExpress.XtraEditors;


namespace Dorvanex.Kkm.Manager.UI.Controls
{
    public partial class KkmParamControl : XtraUserControl
    {
        private KkmParam _param;


        public KkmParamControl()
        {
            InitializeComponent();
        }


        public void SetDataSource(KkmParam iParam)
        {
            _param = iParam;
            bsParam.DataSource = _param;
            RefreshData();
        }


        public KkmParam GetValue()
        {
            return _param;
        }


        public void RefreshData()
        {
            // Passing false re-reads the values without signalling that the property schema
            // changed.
            bsParam.ResetBindings(false);
        }
    }
}
