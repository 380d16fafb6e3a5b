/*
 * A user control that lays out the designer's title bar with a protected label and icon, then
 * starts each instance with an empty name list.
 */
using System.Collections.Generic;
using System.Windows.Forms;


namespace LORVIRO.ImportForms
{
    public partial class ImportDataBase : UserControl
    {
        #region 变量与初始化________________________________________________________________
        public List<string> selectComboBoxName;//保留的属性

        public ImportDataBase()
        {
            InitializeComponent();
            selectComboBoxName = new List<string>();
        }
        #endregion



    }
}
