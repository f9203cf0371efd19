/*
 * Edits one connection profile's device settings. SetDataSource picks a settings class from the
 * profile's KkmType and fills it from the profile's JSON ConnectionString, or with that class's
 * defaults when the string is empty. It passes the object to that vendor's subcontrol, clears the
 * other two subcontrols, binds bsParams to it for the common fields and shows the matching tabs.
 * SaveChanges serializes the object back into the profile. The header-button and folder handlers
 * change the object directly, then call ResetCurrentItem so the bound editors redraw.
 */
using System;
using System.Windows.Forms;
using DevExpress.Data.Utils;
using DevExpress.Legacy.Extensions.Win.Common;
using DevExpress.Utils.Design;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using Garvanix.Extensions;
using Open.Kkm.Atol;
using Open.Kkm.Common.Enums;
using Open.Kkm.Base;
using Open.Kkm.Base.TextKkm;
using Open.Kkm.Manager;
using Open.Kkm.Shtrih;
using Dorvanex.Kkm.Manager.Api.Helpers;
using JalviRa.Classes;
using JalviRa.Helpers;

namespace Dorvanex.Kkm.Manager.UI.Controls
{
    public partial class KkmPropertiesControl : XtraUserControl
    {
        #region Fields

        /// <summary>
        /// The settings of the profile being shown. The same reference is cast for the vendor
        /// subcontrol and bound through bsParams, and SaveChanges serializes it. It is null when no
        /// profile or no type is loaded.
        /// </summary>
        private BaseKkmSettings _connectionParams;

        #endregion

        #region Properties

        public KkmListControl ListControl { get; set; }

        /// <summary>
        /// The profile last given to SetDataSource. SaveChanges writes into it and ResetToDefault
        /// reloads from it.
        /// </summary>
        private ConnectionProfile CurrentItem { get; set; }


        #endregion


        #region Constructor

        public KkmPropertiesControl()

        {
            InitializeComponent();
            // Bound editors push each change into the settings object as soon as the value
            // changes, so a SaveChanges call made while an editor still has focus already sees the
            // edit.
            dataLayoutControl.SetDataSourceUpdateMode(DataSourceUpdateMode.OnPropertyChanged);

        }

        #endregion

        #region Methods

        public void SetDataSource(ConnectionProfile iProfile)
        {
            CurrentItem = iProfile;
            switch (iProfile?.KkmType)
            {
                case KkmType.Atol10:

                    // For example, an Atol10 profile with an empty ConnectionString gets
                    // GetDefaultSettings<AtolSettings>(). A non-empty one is parsed as
                    // AtolSettings with the shared JsonHelper settings.
                    _connectionParams = iProfile.ConnectionString.IsNullOrEmpty()
                        ? BaseKkmSettings.GetDefaultSettings<AtolSettings>()
                        : JsonConvert.DeserializeObject<AtolSettings>(iProfile.ConnectionString,
                            JsonHelper.DefaultSettings());
                    atolKkmPropertiesControl1.SetDataSource((AtolSettings)_connectionParams);
                    shtrihKkmPropertiesControl1.ResetDataSource();
                    textKkmPropertiesControl1.ResetDataSource();



                    break;
                case KkmType.ShtrihM:
                    _connectionParams = iProfile.ConnectionString.IsNullOrEmpty()
                        ? BaseKkmSettings.GetDefaultSettings<ShtrihSettings>()
                        : JsonConvert.DeserializeObject<ShtrihSettings>(iProfile.ConnectionString,
                            JsonHelper.DefaultSettings());
                    atolKkmPropertiesControl1.ResetDataSource();
                    shtrihKkmPropertiesControl1.SetDataSource((ShtrihSettings)_connectionParams);
                    textKkmPropertiesControl1.ResetDataSource();

                    break;
                case KkmType.TextKkm:

                    _connectionParams = iProfile.ConnectionString.IsNullOrEmpty()
                        ? BaseKkmSettings.GetDefaultSettings<TextKkmSettings>()
                        : JsonConvert.DeserializeObject<TextKkmSettings>(iProfile.ConnectionString,
                            JsonHelper.DefaultSettings());
                    atolKkmPropertiesControl1.ResetDataSource();
                    shtrihKkmPropertiesControl1.ResetDataSource();
                    textKkmPropertiesControl1.SetDataSource((TextKkmSettings)_connectionParams);


                    break;


                case null:
                    // The settings of the profile shown before are let go: a type set later in the grid has nothing loaded yet.
                    _connectionParams = null;
                    atolKkmPropertiesControl1.ResetDataSource();
                    shtrihKkmPropertiesControl1.ResetDataSource();
                    textKkmPropertiesControl1.ResetDataSource();
                    break;

                default:
                    // A type outside the three handled ones throws here, before bsParams or the
                    // tabs are touched, so the previous profile stays on screen.
                    throw new ArgumentOutOfRangeException();
            }
            // With no object, binding to the type keeps every editor's binding valid against the
            // BaseKkmSettings shape while showing no record.
            if (_connectionParams == null)
                bsParams.DataSource = typeof(BaseKkmSettings);
            else bsParams.DataSource = _connectionParams;

            SwitchTabs(iProfile?.KkmType);
        }

        public void SaveChanges()
        {
            // No type, or none when the profile was shown, means nothing was loaded, so the profile is left untouched.
            if (CurrentItem?.KkmType == null || _connectionParams == null) return;

            // Replaces the whole ConnectionString. A profile shown with an empty string therefore
            // gets its defaults written out on the first save.
            CurrentItem.ConnectionString = JsonConvert.SerializeObject(_connectionParams,
                            JsonHelper.DefaultSettings());



        }


        /// <summary>
        /// The common tab is shown for each known type and hidden only for null. In the null case
        /// no tab page is selected.
        /// </summary>
        private void SwitchTabs(KkmType? iKkmType)
        {
            switch (iKkmType)
            {
                case KkmType.Atol10:
                    tabAtolKkmParams.SetVisible(true);
                    tabShtrihKkmParams.SetVisible(false);
                    tabCommonKkmParams.SetVisible(true);
                    tabTextKkmParams.SetVisible(false);
                    tabbedControlGroup1.SelectedTabPage = tabAtolKkmParams;
                    break;
                case KkmType.ShtrihM:
                    tabAtolKkmParams.SetVisible(false);
                    tabTextKkmParams.SetVisible(false);
                    tabShtrihKkmParams.SetVisible(true);
                    tabCommonKkmParams.SetVisible(true);
                    tabbedControlGroup1.SelectedTabPage = tabShtrihKkmParams;
                    break;
                case KkmType.TextKkm:
                    tabAtolKkmParams.SetVisible(false);
                    tabTextKkmParams.SetVisible(false);
                    tabShtrihKkmParams.SetVisible(false);
                    tabCommonKkmParams.SetVisible(true);
                    tabTextKkmParams.SetVisible(true);
                    tabbedControlGroup1.SelectedTabPage = tabTextKkmParams;
                    break;
                case null:
                    tabAtolKkmParams.SetVisible(false);
                    tabShtrihKkmParams.SetVisible(false);
                    tabCommonKkmParams.SetVisible(false);
                    tabTextKkmParams.SetVisible(false);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(iKkmType), iKkmType, null);
            }
        }

        /// <summary>
        /// The order matters. The object is reset, written to the profile, and the editors are
        /// refreshed. SetDataSource then parses the just-saved string into a fresh object, so the
        /// vendor subcontrol shows the reset values too. When nothing is loaded, SaveChanges
        /// returns early and the profile is reloaded unchanged.
        /// </summary>
        public void ResetToDefault(bool iResetOtherParams)
        {
            _connectionParams?.ResetToDefault(iResetOtherParams);
            SaveChanges();
            bsParams.ResetCurrentItem();
            SetDataSource(CurrentItem);



        }

        #endregion


        #region Event Handlers

        private void dataLayoutControl_CurrentRecordChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Runs from the header button of the tax-numbering group. It sets all six tax mappings to
        /// Default and redraws the editors, but it only changes the object, so the profile changes
        /// only when SaveChanges runs.
        /// </summary>
        private void layoutControlGroup3_CustomButtonClick(object sender, DevExpress.XtraBars.Docking2010.BaseButtonEventArgs e)
        {
            _connectionParams.TaxTypeNumberNds0 = TaxTypeNumber.Default;
            _connectionParams.TaxTypeNumberNds10 = TaxTypeNumber.Default;
            _connectionParams.TaxTypeNumberNds10110 = TaxTypeNumber.Default;
            _connectionParams.TaxTypeNumberNds20_120_18118 = TaxTypeNumber.Default;
            _connectionParams.TaxTypeNumberNds20_18 = TaxTypeNumber.Default;
            _connectionParams.TaxTypeNumberNoNalog = TaxTypeNumber.Default;
            bsParams.ResetCurrentItem();
        }

        private void CustomDriverDirTextEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The dialog opens at the path currently in the editor.
            var fsd = new FolderSelectDialog
            {
                MultiSelect = false,
                InitialDirectory = CustomDriverDirTextEdit.Text,
            };
            if (fsd.ShowDialog() == DialogResult.OK)
            {
                // On OK the chosen path gets a trailing slash and goes straight into the object;
                // ResetCurrentItem pushes it back into the editor. Cancel changes nothing.
                _connectionParams.CustomDriverDir = fsd.SelectedPath.AutoAddSlash();
                bsParams.ResetCurrentItem();
            }

        }


        #endregion
    }
}
