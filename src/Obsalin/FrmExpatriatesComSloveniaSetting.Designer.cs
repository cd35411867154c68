using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmExpatriatesComSloveniaSetting
    {
        private PropertyGrid propertyGrid;

        private void InitializeComponent()
        {
            this.propertyGrid = new PropertyGrid();
            //
            // propertyGrid
            //
            this.propertyGrid.Dock = DockStyle.Fill;
            //
            // FrmExpatriatesComSloveniaSetting
            //
            this.ClientSize = new System.Drawing.Size(460, 480);
            this.Controls.Add(this.propertyGrid);
            this.propertyGrid.BringToFront();
            this.Text = "Setting";
        }
    }
}
