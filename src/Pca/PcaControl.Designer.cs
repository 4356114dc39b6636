namespace PluginBase2.Pca
{
    partial class PcaControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PcaControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dimensionsTabControl = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.component1Box = new System.Windows.Forms.ToolStripComboBox();
            this.component2Box = new System.Windows.Forms.ToolStripComboBox();
            this.component3Box = new System.Windows.Forms.ToolStripComboBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.projectionsTableView = new BaseLib.Forms.Table.TableView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.projectionsCategoriesTableView = new BaseLib.Forms.Table.TableView();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.loadingsTableView = new BaseLib.Forms.Table.TableView();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.loadingsCategoriesTableView = new BaseLib.Forms.Table.TableView();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.projectionsScatterPlot1D = new PluginBase.Scatter.ScatterPlotView2();
            this.hidePanelButton1D = new System.Windows.Forms.Button();
            this.loadingsScatterPlot1D = new PluginBase.Scatter.ScatterPlotView2();
            this.projectionsScatterPlot2D = new PluginBase.Scatter.ScatterPlotView2();
            this.loadingsScatterPlot2D = new PluginBase.Scatter.ScatterPlotView2();
            this.projectionsScatterPlot3D = new UtilsWf.Scatter3D.ScatterPlot3D();
            this.loadingsScatterPlot3D = new UtilsWf.Scatter3D.ScatterPlot3D();
            this.exportProjectionsButton = new System.Windows.Forms.ToolStripButton();
            this.exportLoadingsButton = new System.Windows.Forms.ToolStripButton();
            this.subtractComponentsButton = new System.Windows.Forms.ToolStripButton();
            this.exportProjectionsSelectionButton = new System.Windows.Forms.ToolStripButton();
            this.exportLoadingsSelectionButton = new System.Windows.Forms.ToolStripButton();
            this.pointsSymbolColorButtonProj = new System.Windows.Forms.ToolStripButton();
            this.pointsSymbolTypeButtonProj = new System.Windows.Forms.ToolStripButton();
            this.pointsSymbolSizeButtonProj = new System.Windows.Forms.ToolStripButton();
            this.pointsShowLabelsButtonProj = new System.Windows.Forms.ToolStripButton();
            this.points3DSymbolTypeButtonProj = new System.Windows.Forms.ToolStripButton();
            this.points3DSymbolSizeButtonProj = new System.Windows.Forms.ToolStripButton();
            this.categoriesSymbolColorButtonProj = new System.Windows.Forms.ToolStripButton();
            this.categoriesSymbolTypeButtonProj = new System.Windows.Forms.ToolStripButton();
            this.categoriesSymbolSizeButtonProj = new System.Windows.Forms.ToolStripButton();
            this.categoriesShowLabelsButtonProj = new System.Windows.Forms.ToolStripButton();
            this.categories3DSymbolTypeButtonProj = new System.Windows.Forms.ToolStripButton();
            this.categories3DSymbolSizeButtonProj = new System.Windows.Forms.ToolStripButton();
            this.multipleColorsButtonProj = new System.Windows.Forms.ToolStripButton();
            this.multipleSymbolsButtonProj = new System.Windows.Forms.ToolStripButton();
            this.pointsSymbolColorButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.pointsSymbolTypeButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.pointsSymbolSizeButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.pointsShowLabelsButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.points3DSymbolTypeButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.points3DSymbolSizeButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.categoriesSymbolColorButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.categoriesSymbolTypeButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.categoriesSymbolSizeButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.categoriesShowLabelsButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.categories3DSymbolTypeButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.categories3DSymbolSizeButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.multipleColorsButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.multipleSymbolsButtonLoading = new System.Windows.Forms.ToolStripButton();
            this.hidePanelButton2D = new System.Windows.Forms.Button();
            this.hidePanelButton3D = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.dimensionsTabControl.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dimensionsTabControl);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Size = new System.Drawing.Size(875, 470);
            this.splitContainer1.SplitterDistance = 522;
            this.splitContainer1.TabIndex = 0;
            // 
            // dimensionsTabControl
            // 
            this.dimensionsTabControl.Controls.Add(this.tabPage5);
            this.dimensionsTabControl.Controls.Add(this.tabPage6);
            this.dimensionsTabControl.Controls.Add(this.tabPage7);
            this.dimensionsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dimensionsTabControl.Location = new System.Drawing.Point(0, 25);
            this.dimensionsTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.dimensionsTabControl.Name = "dimensionsTabControl";
            this.dimensionsTabControl.SelectedIndex = 0;
            this.dimensionsTabControl.Size = new System.Drawing.Size(522, 445);
            this.dimensionsTabControl.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.splitContainer2);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(514, 419);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "1D";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.projectionsScatterPlot1D);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.hidePanelButton1D);
            this.splitContainer2.Panel2.Controls.Add(this.loadingsScatterPlot1D);
            this.splitContainer2.Size = new System.Drawing.Size(508, 413);
            this.splitContainer2.SplitterDistance = 181;
            this.splitContainer2.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.splitContainer4);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(514, 419);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = "2D";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.projectionsScatterPlot2D);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.hidePanelButton2D);
            this.splitContainer4.Panel2.Controls.Add(this.loadingsScatterPlot2D);
            this.splitContainer4.Size = new System.Drawing.Size(508, 413);
            this.splitContainer4.SplitterDistance = 181;
            this.splitContainer4.TabIndex = 1;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.splitContainer5);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(514, 419);
            this.tabPage7.TabIndex = 2;
            this.tabPage7.Text = "3D";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.projectionsScatterPlot3D);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.hidePanelButton3D);
            this.splitContainer5.Panel2.Controls.Add(this.loadingsScatterPlot3D);
            this.splitContainer5.Size = new System.Drawing.Size(508, 413);
            this.splitContainer5.SplitterDistance = 181;
            this.splitContainer5.TabIndex = 1;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.component1Box,
            this.component2Box,
            this.component3Box,
            this.exportProjectionsButton,
            this.exportLoadingsButton,
            this.subtractComponentsButton,
            this.exportProjectionsSelectionButton,
            this.exportLoadingsSelectionButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(522, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // component1Box
            // 
            this.component1Box.Name = "component1Box";
            this.component1Box.Size = new System.Drawing.Size(121, 25);
            this.component1Box.ToolTipText = "First dimension";
            // 
            // component2Box
            // 
            this.component2Box.Name = "component2Box";
            this.component2Box.Size = new System.Drawing.Size(121, 25);
            this.component2Box.ToolTipText = "Second dimension";
            // 
            // component3Box
            // 
            this.component3Box.Name = "component3Box";
            this.component3Box.Size = new System.Drawing.Size(121, 25);
            this.component3Box.ToolTipText = "Third dimension";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.tabControl1);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.tabControl2);
            this.splitContainer3.Size = new System.Drawing.Size(349, 470);
            this.splitContainer3.SplitterDistance = 216;
            this.splitContainer3.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(349, 216);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.projectionsTableView);
            this.tabPage1.Controls.Add(this.toolStrip2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(341, 190);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Points";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // projectionsTableView
            // 
            this.projectionsTableView.ColumnHeaderHeight = 26;
            this.projectionsTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectionsTableView.HasSelectionAgent = false;
            this.projectionsTableView.Location = new System.Drawing.Point(3, 28);
            this.projectionsTableView.Margin = new System.Windows.Forms.Padding(0);
            this.projectionsTableView.MultiSelect = true;
            this.projectionsTableView.Name = "projectionsTableView";
            this.projectionsTableView.RowHeaderWidth = 70;
            this.projectionsTableView.Size = new System.Drawing.Size(335, 159);
            this.projectionsTableView.Sortable = true;
            this.projectionsTableView.TabIndex = 4;
            this.projectionsTableView.TableModel = null;
            this.projectionsTableView.VisibleX = 0;
            this.projectionsTableView.VisibleY = 0;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pointsSymbolColorButtonProj,
            this.pointsSymbolTypeButtonProj,
            this.pointsSymbolSizeButtonProj,
            this.pointsShowLabelsButtonProj,
            this.points3DSymbolTypeButtonProj,
            this.points3DSymbolSizeButtonProj});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(335, 25);
            this.toolStrip2.TabIndex = 0;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.projectionsCategoriesTableView);
            this.tabPage2.Controls.Add(this.toolStrip5);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(341, 190);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Categories";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // projectionsCategoriesTableView
            // 
            this.projectionsCategoriesTableView.ColumnHeaderHeight = 26;
            this.projectionsCategoriesTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectionsCategoriesTableView.HasSelectionAgent = false;
            this.projectionsCategoriesTableView.Location = new System.Drawing.Point(3, 28);
            this.projectionsCategoriesTableView.Margin = new System.Windows.Forms.Padding(0);
            this.projectionsCategoriesTableView.MultiSelect = true;
            this.projectionsCategoriesTableView.Name = "projectionsCategoriesTableView";
            this.projectionsCategoriesTableView.RowHeaderWidth = 70;
            this.projectionsCategoriesTableView.Size = new System.Drawing.Size(335, 159);
            this.projectionsCategoriesTableView.Sortable = true;
            this.projectionsCategoriesTableView.TabIndex = 4;
            this.projectionsCategoriesTableView.TableModel = null;
            this.projectionsCategoriesTableView.VisibleX = 0;
            this.projectionsCategoriesTableView.VisibleY = 0;
            // 
            // toolStrip5
            // 
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.categoriesSymbolColorButtonProj,
            this.categoriesSymbolTypeButtonProj,
            this.categoriesSymbolSizeButtonProj,
            this.categoriesShowLabelsButtonProj,
            this.categories3DSymbolTypeButtonProj,
            this.categories3DSymbolSizeButtonProj,
            this.toolStripSeparator1,
            this.multipleColorsButtonProj,
            this.multipleSymbolsButtonProj});
            this.toolStrip5.Location = new System.Drawing.Point(3, 3);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(335, 25);
            this.toolStrip5.TabIndex = 0;
            this.toolStrip5.Text = "toolStrip5";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Margin = new System.Windows.Forms.Padding(0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(349, 250);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.loadingsTableView);
            this.tabPage3.Controls.Add(this.toolStrip3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(341, 224);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Points";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // loadingsTableView
            // 
            this.loadingsTableView.ColumnHeaderHeight = 26;
            this.loadingsTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingsTableView.HasSelectionAgent = false;
            this.loadingsTableView.Location = new System.Drawing.Point(3, 28);
            this.loadingsTableView.Margin = new System.Windows.Forms.Padding(0);
            this.loadingsTableView.MultiSelect = true;
            this.loadingsTableView.Name = "loadingsTableView";
            this.loadingsTableView.RowHeaderWidth = 70;
            this.loadingsTableView.Size = new System.Drawing.Size(335, 193);
            this.loadingsTableView.Sortable = true;
            this.loadingsTableView.TabIndex = 4;
            this.loadingsTableView.TableModel = null;
            this.loadingsTableView.VisibleX = 0;
            this.loadingsTableView.VisibleY = 0;
            // 
            // toolStrip3
            // 
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pointsSymbolColorButtonLoading,
            this.pointsSymbolTypeButtonLoading,
            this.pointsSymbolSizeButtonLoading,
            this.pointsShowLabelsButtonLoading,
            this.points3DSymbolTypeButtonLoading,
            this.points3DSymbolSizeButtonLoading});
            this.toolStrip3.Location = new System.Drawing.Point(3, 3);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(335, 25);
            this.toolStrip3.TabIndex = 0;
            this.toolStrip3.Text = "toolStrip3";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.loadingsCategoriesTableView);
            this.tabPage4.Controls.Add(this.toolStrip4);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(341, 224);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Categories";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // loadingsCategoriesTableView
            // 
            this.loadingsCategoriesTableView.ColumnHeaderHeight = 26;
            this.loadingsCategoriesTableView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingsCategoriesTableView.HasSelectionAgent = false;
            this.loadingsCategoriesTableView.Location = new System.Drawing.Point(3, 28);
            this.loadingsCategoriesTableView.Margin = new System.Windows.Forms.Padding(0);
            this.loadingsCategoriesTableView.MultiSelect = true;
            this.loadingsCategoriesTableView.Name = "loadingsCategoriesTableView";
            this.loadingsCategoriesTableView.RowHeaderWidth = 70;
            this.loadingsCategoriesTableView.Size = new System.Drawing.Size(335, 193);
            this.loadingsCategoriesTableView.Sortable = true;
            this.loadingsCategoriesTableView.TabIndex = 4;
            this.loadingsCategoriesTableView.TableModel = null;
            this.loadingsCategoriesTableView.VisibleX = 0;
            this.loadingsCategoriesTableView.VisibleY = 0;
            // 
            // toolStrip4
            // 
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.categoriesSymbolColorButtonLoading,
            this.categoriesSymbolTypeButtonLoading,
            this.categoriesSymbolSizeButtonLoading,
            this.categoriesShowLabelsButtonLoading,
            this.categories3DSymbolTypeButtonLoading,
            this.categories3DSymbolSizeButtonLoading,
            this.toolStripSeparator2,
            this.multipleColorsButtonLoading,
            this.multipleSymbolsButtonLoading});
            this.toolStrip4.Location = new System.Drawing.Point(3, 3);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(335, 25);
            this.toolStrip4.TabIndex = 0;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // projectionsScatterPlot1D
            // 
            this.projectionsScatterPlot1D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectionsScatterPlot1D.Location = new System.Drawing.Point(0, 0);
            this.projectionsScatterPlot1D.Margin = new System.Windows.Forms.Padding(0);
            this.projectionsScatterPlot1D.Name = "projectionsScatterPlot1D";
            this.projectionsScatterPlot1D.Selection = new int[0];
            this.projectionsScatterPlot1D.SelectionColor = ((BaseLibS.Graph.Color2)(resources.GetObject("projectionsScatterPlot1D.SelectionColor")));
            this.projectionsScatterPlot1D.Size = new System.Drawing.Size(508, 181);
            this.projectionsScatterPlot1D.TabIndex = 0;
            this.projectionsScatterPlot1D.XLabel = "x";
            this.projectionsScatterPlot1D.XValues = null;
            this.projectionsScatterPlot1D.YLabel = "y";
            this.projectionsScatterPlot1D.YValues = null;
            // 
            // hidePanelButton1D
            // 
            this.hidePanelButton1D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hidePanelButton1D.Image = global::PluginBase2.Properties.Resources.hide;
            this.hidePanelButton1D.Location = new System.Drawing.Point(485, 205);
            this.hidePanelButton1D.Name = "hidePanelButton1D";
            this.hidePanelButton1D.Size = new System.Drawing.Size(23, 23);
            this.hidePanelButton1D.TabIndex = 2;
            this.hidePanelButton1D.UseVisualStyleBackColor = true;
            // 
            // loadingsScatterPlot1D
            // 
            this.loadingsScatterPlot1D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingsScatterPlot1D.Location = new System.Drawing.Point(0, 0);
            this.loadingsScatterPlot1D.Margin = new System.Windows.Forms.Padding(0);
            this.loadingsScatterPlot1D.Name = "loadingsScatterPlot1D";
            this.loadingsScatterPlot1D.Selection = new int[0];
            this.loadingsScatterPlot1D.SelectionColor = ((BaseLibS.Graph.Color2)(resources.GetObject("loadingsScatterPlot1D.SelectionColor")));
            this.loadingsScatterPlot1D.Size = new System.Drawing.Size(508, 228);
            this.loadingsScatterPlot1D.TabIndex = 1;
            this.loadingsScatterPlot1D.XLabel = "x";
            this.loadingsScatterPlot1D.XValues = null;
            this.loadingsScatterPlot1D.YLabel = "y";
            this.loadingsScatterPlot1D.YValues = null;
            // 
            // projectionsScatterPlot2D
            // 
            this.projectionsScatterPlot2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectionsScatterPlot2D.Location = new System.Drawing.Point(0, 0);
            this.projectionsScatterPlot2D.Margin = new System.Windows.Forms.Padding(0);
            this.projectionsScatterPlot2D.Name = "projectionsScatterPlot2D";
            this.projectionsScatterPlot2D.Selection = new int[0];
            this.projectionsScatterPlot2D.SelectionColor = ((BaseLibS.Graph.Color2)(resources.GetObject("projectionsScatterPlot2D.SelectionColor")));
            this.projectionsScatterPlot2D.Size = new System.Drawing.Size(508, 181);
            this.projectionsScatterPlot2D.TabIndex = 1;
            this.projectionsScatterPlot2D.XLabel = "x";
            this.projectionsScatterPlot2D.XValues = null;
            this.projectionsScatterPlot2D.YLabel = "y";
            this.projectionsScatterPlot2D.YValues = null;
            // 
            // loadingsScatterPlot2D
            // 
            this.loadingsScatterPlot2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingsScatterPlot2D.Location = new System.Drawing.Point(0, 0);
            this.loadingsScatterPlot2D.Margin = new System.Windows.Forms.Padding(0);
            this.loadingsScatterPlot2D.Name = "loadingsScatterPlot2D";
            this.loadingsScatterPlot2D.Selection = new int[0];
            this.loadingsScatterPlot2D.SelectionColor = ((BaseLibS.Graph.Color2)(resources.GetObject("loadingsScatterPlot2D.SelectionColor")));
            this.loadingsScatterPlot2D.Size = new System.Drawing.Size(508, 228);
            this.loadingsScatterPlot2D.TabIndex = 1;
            this.loadingsScatterPlot2D.XLabel = "x";
            this.loadingsScatterPlot2D.XValues = null;
            this.loadingsScatterPlot2D.YLabel = "y";
            this.loadingsScatterPlot2D.YValues = null;
            // 
            // projectionsScatterPlot3D
            // 
            this.projectionsScatterPlot3D.ColorLabel = null;
            this.projectionsScatterPlot3D.ColorMax = double.NaN;
            this.projectionsScatterPlot3D.ColorMin = double.NaN;
            this.projectionsScatterPlot3D.ColorValues = null;
            this.projectionsScatterPlot3D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.projectionsScatterPlot3D.Labels = null;
            this.projectionsScatterPlot3D.Location = new System.Drawing.Point(0, 0);
            this.projectionsScatterPlot3D.Margin = new System.Windows.Forms.Padding(0);
            this.projectionsScatterPlot3D.Name = "projectionsScatterPlot3D";
            this.projectionsScatterPlot3D.Selection = new int[0];
            this.projectionsScatterPlot3D.SelectionColor = System.Drawing.Color.Red;
            this.projectionsScatterPlot3D.Size = new System.Drawing.Size(508, 181);
            this.projectionsScatterPlot3D.TabIndex = 0;
            this.projectionsScatterPlot3D.XLabel = null;
            this.projectionsScatterPlot3D.XMax = double.NaN;
            this.projectionsScatterPlot3D.XMin = double.NaN;
            this.projectionsScatterPlot3D.XRange = null;
            this.projectionsScatterPlot3D.XValues = null;
            this.projectionsScatterPlot3D.YLabel = null;
            this.projectionsScatterPlot3D.YMax = double.NaN;
            this.projectionsScatterPlot3D.YMin = double.NaN;
            this.projectionsScatterPlot3D.YRange = null;
            this.projectionsScatterPlot3D.YValues = null;
            this.projectionsScatterPlot3D.ZLabel = null;
            this.projectionsScatterPlot3D.ZMax = double.NaN;
            this.projectionsScatterPlot3D.ZMin = double.NaN;
            this.projectionsScatterPlot3D.ZRange = null;
            this.projectionsScatterPlot3D.ZValues = null;
            // 
            // loadingsScatterPlot3D
            // 
            this.loadingsScatterPlot3D.ColorLabel = null;
            this.loadingsScatterPlot3D.ColorMax = double.NaN;
            this.loadingsScatterPlot3D.ColorMin = double.NaN;
            this.loadingsScatterPlot3D.ColorValues = null;
            this.loadingsScatterPlot3D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loadingsScatterPlot3D.Labels = null;
            this.loadingsScatterPlot3D.Location = new System.Drawing.Point(0, 0);
            this.loadingsScatterPlot3D.Margin = new System.Windows.Forms.Padding(0);
            this.loadingsScatterPlot3D.Name = "loadingsScatterPlot3D";
            this.loadingsScatterPlot3D.Selection = new int[0];
            this.loadingsScatterPlot3D.SelectionColor = System.Drawing.Color.Red;
            this.loadingsScatterPlot3D.Size = new System.Drawing.Size(508, 228);
            this.loadingsScatterPlot3D.TabIndex = 0;
            this.loadingsScatterPlot3D.XLabel = null;
            this.loadingsScatterPlot3D.XMax = double.NaN;
            this.loadingsScatterPlot3D.XMin = double.NaN;
            this.loadingsScatterPlot3D.XRange = null;
            this.loadingsScatterPlot3D.XValues = null;
            this.loadingsScatterPlot3D.YLabel = null;
            this.loadingsScatterPlot3D.YMax = double.NaN;
            this.loadingsScatterPlot3D.YMin = double.NaN;
            this.loadingsScatterPlot3D.YRange = null;
            this.loadingsScatterPlot3D.YValues = null;
            this.loadingsScatterPlot3D.ZLabel = null;
            this.loadingsScatterPlot3D.ZMax = double.NaN;
            this.loadingsScatterPlot3D.ZMin = double.NaN;
            this.loadingsScatterPlot3D.ZRange = null;
            this.loadingsScatterPlot3D.ZValues = null;
            // 
            // exportProjectionsButton
            // 
            this.exportProjectionsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportProjectionsButton.Image = global::PluginBase2.Properties.Resources.exportProjectionsButton;
            this.exportProjectionsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportProjectionsButton.Name = "exportProjectionsButton";
            this.exportProjectionsButton.Size = new System.Drawing.Size(23, 22);
            this.exportProjectionsButton.ToolTipText = "Export projections";
            // 
            // exportLoadingsButton
            // 
            this.exportLoadingsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportLoadingsButton.Image = global::PluginBase2.Properties.Resources.exportLoadingsButton;
            this.exportLoadingsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportLoadingsButton.Name = "exportLoadingsButton";
            this.exportLoadingsButton.Size = new System.Drawing.Size(23, 22);
            this.exportLoadingsButton.ToolTipText = "Export loadings";
            // 
            // subtractComponentsButton
            // 
            this.subtractComponentsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.subtractComponentsButton.Image = global::PluginBase2.Properties.Resources.combine;
            this.subtractComponentsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.subtractComponentsButton.Name = "subtractComponentsButton";
            this.subtractComponentsButton.Size = new System.Drawing.Size(23, 22);
            this.subtractComponentsButton.ToolTipText = "Subtract components";
            // 
            // exportProjectionsSelectionButton
            // 
            this.exportProjectionsSelectionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportProjectionsSelectionButton.Image = global::PluginBase2.Properties.Resources.exportSelection;
            this.exportProjectionsSelectionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportProjectionsSelectionButton.Name = "exportProjectionsSelectionButton";
            this.exportProjectionsSelectionButton.Size = new System.Drawing.Size(23, 22);
            this.exportProjectionsSelectionButton.ToolTipText = "Export projections selection";
            // 
            // exportLoadingsSelectionButton
            // 
            this.exportLoadingsSelectionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.exportLoadingsSelectionButton.Image = global::PluginBase2.Properties.Resources.exportSelection;
            this.exportLoadingsSelectionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.exportLoadingsSelectionButton.Name = "exportLoadingsSelectionButton";
            this.exportLoadingsSelectionButton.Size = new System.Drawing.Size(23, 22);
            this.exportLoadingsSelectionButton.ToolTipText = "Export loadings selection";
            // 
            // pointsSymbolColorButtonProj
            // 
            this.pointsSymbolColorButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsSymbolColorButtonProj.Image = global::PluginBase2.Properties.Resources.color;
            this.pointsSymbolColorButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsSymbolColorButtonProj.Name = "pointsSymbolColorButtonProj";
            this.pointsSymbolColorButtonProj.Size = new System.Drawing.Size(23, 22);
            this.pointsSymbolColorButtonProj.ToolTipText = "Symbol color";
            // 
            // pointsSymbolTypeButtonProj
            // 
            this.pointsSymbolTypeButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsSymbolTypeButtonProj.Image = global::PluginBase2.Properties.Resources.type;
            this.pointsSymbolTypeButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsSymbolTypeButtonProj.Name = "pointsSymbolTypeButtonProj";
            this.pointsSymbolTypeButtonProj.Size = new System.Drawing.Size(23, 22);
            this.pointsSymbolTypeButtonProj.ToolTipText = "Symbol type";
            // 
            // pointsSymbolSizeButtonProj
            // 
            this.pointsSymbolSizeButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsSymbolSizeButtonProj.Image = global::PluginBase2.Properties.Resources.size;
            this.pointsSymbolSizeButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsSymbolSizeButtonProj.Name = "pointsSymbolSizeButtonProj";
            this.pointsSymbolSizeButtonProj.Size = new System.Drawing.Size(23, 22);
            this.pointsSymbolSizeButtonProj.ToolTipText = "Symbol size";
            // 
            // pointsShowLabelsButtonProj
            // 
            this.pointsShowLabelsButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsShowLabelsButtonProj.Image = global::PluginBase2.Properties.Resources.label;
            this.pointsShowLabelsButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsShowLabelsButtonProj.Name = "pointsShowLabelsButtonProj";
            this.pointsShowLabelsButtonProj.Size = new System.Drawing.Size(23, 22);
            this.pointsShowLabelsButtonProj.ToolTipText = "Show labels";
            // 
            // points3DSymbolTypeButtonProj
            // 
            this.points3DSymbolTypeButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.points3DSymbolTypeButtonProj.Image = global::PluginBase2.Properties.Resources.type;
            this.points3DSymbolTypeButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.points3DSymbolTypeButtonProj.Name = "points3DSymbolTypeButtonProj";
            this.points3DSymbolTypeButtonProj.Size = new System.Drawing.Size(23, 22);
            this.points3DSymbolTypeButtonProj.ToolTipText = "3D symbol type";
            // 
            // points3DSymbolSizeButtonProj
            // 
            this.points3DSymbolSizeButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.points3DSymbolSizeButtonProj.Image = global::PluginBase2.Properties.Resources.size;
            this.points3DSymbolSizeButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.points3DSymbolSizeButtonProj.Name = "points3DSymbolSizeButtonProj";
            this.points3DSymbolSizeButtonProj.Size = new System.Drawing.Size(23, 22);
            this.points3DSymbolSizeButtonProj.ToolTipText = "3D symbol size";
            // 
            // categoriesSymbolColorButtonProj
            // 
            this.categoriesSymbolColorButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categoriesSymbolColorButtonProj.Image = global::PluginBase2.Properties.Resources.color;
            this.categoriesSymbolColorButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categoriesSymbolColorButtonProj.Name = "categoriesSymbolColorButtonProj";
            this.categoriesSymbolColorButtonProj.Size = new System.Drawing.Size(23, 22);
            this.categoriesSymbolColorButtonProj.ToolTipText = "Symbol color";
            // 
            // categoriesSymbolTypeButtonProj
            // 
            this.categoriesSymbolTypeButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categoriesSymbolTypeButtonProj.Image = global::PluginBase2.Properties.Resources.type;
            this.categoriesSymbolTypeButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categoriesSymbolTypeButtonProj.Name = "categoriesSymbolTypeButtonProj";
            this.categoriesSymbolTypeButtonProj.Size = new System.Drawing.Size(23, 22);
            this.categoriesSymbolTypeButtonProj.ToolTipText = "Symbol type";
            // 
            // categoriesSymbolSizeButtonProj
            // 
            this.categoriesSymbolSizeButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categoriesSymbolSizeButtonProj.Image = global::PluginBase2.Properties.Resources.size;
            this.categoriesSymbolSizeButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categoriesSymbolSizeButtonProj.Name = "categoriesSymbolSizeButtonProj";
            this.categoriesSymbolSizeButtonProj.Size = new System.Drawing.Size(23, 22);
            this.categoriesSymbolSizeButtonProj.ToolTipText = "Symbol size";
            // 
            // categoriesShowLabelsButtonProj
            // 
            this.categoriesShowLabelsButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categoriesShowLabelsButtonProj.Image = global::PluginBase2.Properties.Resources.label;
            this.categoriesShowLabelsButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categoriesShowLabelsButtonProj.Name = "categoriesShowLabelsButtonProj";
            this.categoriesShowLabelsButtonProj.Size = new System.Drawing.Size(23, 22);
            this.categoriesShowLabelsButtonProj.ToolTipText = "Show labels";
            // 
            // categories3DSymbolTypeButtonProj
            // 
            this.categories3DSymbolTypeButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categories3DSymbolTypeButtonProj.Image = global::PluginBase2.Properties.Resources.type;
            this.categories3DSymbolTypeButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categories3DSymbolTypeButtonProj.Name = "categories3DSymbolTypeButtonProj";
            this.categories3DSymbolTypeButtonProj.Size = new System.Drawing.Size(23, 22);
            this.categories3DSymbolTypeButtonProj.ToolTipText = "3D symbol type";
            // 
            // categories3DSymbolSizeButtonProj
            // 
            this.categories3DSymbolSizeButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categories3DSymbolSizeButtonProj.Image = global::PluginBase2.Properties.Resources.size;
            this.categories3DSymbolSizeButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categories3DSymbolSizeButtonProj.Name = "categories3DSymbolSizeButtonProj";
            this.categories3DSymbolSizeButtonProj.Size = new System.Drawing.Size(23, 22);
            this.categories3DSymbolSizeButtonProj.ToolTipText = "3D symbol size";
            // 
            // multipleColorsButtonProj
            // 
            this.multipleColorsButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.multipleColorsButtonProj.Image = global::PluginBase2.Properties.Resources.multipleColors;
            this.multipleColorsButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.multipleColorsButtonProj.Name = "multipleColorsButtonProj";
            this.multipleColorsButtonProj.Size = new System.Drawing.Size(23, 22);
            this.multipleColorsButtonProj.ToolTipText = "Multiple colors";
            // 
            // multipleSymbolsButtonProj
            // 
            this.multipleSymbolsButtonProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.multipleSymbolsButtonProj.Image = global::PluginBase2.Properties.Resources.type;
            this.multipleSymbolsButtonProj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.multipleSymbolsButtonProj.Name = "multipleSymbolsButtonProj";
            this.multipleSymbolsButtonProj.Size = new System.Drawing.Size(23, 22);
            this.multipleSymbolsButtonProj.ToolTipText = "Multiple symbols";
            // 
            // pointsSymbolColorButtonLoading
            // 
            this.pointsSymbolColorButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsSymbolColorButtonLoading.Image = global::PluginBase2.Properties.Resources.color;
            this.pointsSymbolColorButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsSymbolColorButtonLoading.Name = "pointsSymbolColorButtonLoading";
            this.pointsSymbolColorButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.pointsSymbolColorButtonLoading.ToolTipText = "Symbol color";
            // 
            // pointsSymbolTypeButtonLoading
            // 
            this.pointsSymbolTypeButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsSymbolTypeButtonLoading.Image = global::PluginBase2.Properties.Resources.type;
            this.pointsSymbolTypeButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsSymbolTypeButtonLoading.Name = "pointsSymbolTypeButtonLoading";
            this.pointsSymbolTypeButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.pointsSymbolTypeButtonLoading.ToolTipText = "Symbol type";
            // 
            // pointsSymbolSizeButtonLoading
            // 
            this.pointsSymbolSizeButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsSymbolSizeButtonLoading.Image = global::PluginBase2.Properties.Resources.size;
            this.pointsSymbolSizeButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsSymbolSizeButtonLoading.Name = "pointsSymbolSizeButtonLoading";
            this.pointsSymbolSizeButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.pointsSymbolSizeButtonLoading.ToolTipText = "Symbol size";
            // 
            // pointsShowLabelsButtonLoading
            // 
            this.pointsShowLabelsButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.pointsShowLabelsButtonLoading.Image = global::PluginBase2.Properties.Resources.label;
            this.pointsShowLabelsButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.pointsShowLabelsButtonLoading.Name = "pointsShowLabelsButtonLoading";
            this.pointsShowLabelsButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.pointsShowLabelsButtonLoading.ToolTipText = "Show labels";
            // 
            // points3DSymbolTypeButtonLoading
            // 
            this.points3DSymbolTypeButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.points3DSymbolTypeButtonLoading.Image = global::PluginBase2.Properties.Resources.type;
            this.points3DSymbolTypeButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.points3DSymbolTypeButtonLoading.Name = "points3DSymbolTypeButtonLoading";
            this.points3DSymbolTypeButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.points3DSymbolTypeButtonLoading.ToolTipText = "3D symbol type";
            // 
            // points3DSymbolSizeButtonLoading
            // 
            this.points3DSymbolSizeButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.points3DSymbolSizeButtonLoading.Image = global::PluginBase2.Properties.Resources.size;
            this.points3DSymbolSizeButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.points3DSymbolSizeButtonLoading.Name = "points3DSymbolSizeButtonLoading";
            this.points3DSymbolSizeButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.points3DSymbolSizeButtonLoading.ToolTipText = "3D symbol size";
            // 
            // categoriesSymbolColorButtonLoading
            // 
            this.categoriesSymbolColorButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categoriesSymbolColorButtonLoading.Image = global::PluginBase2.Properties.Resources.color;
            this.categoriesSymbolColorButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categoriesSymbolColorButtonLoading.Name = "categoriesSymbolColorButtonLoading";
            this.categoriesSymbolColorButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.categoriesSymbolColorButtonLoading.ToolTipText = "Symbol color";
            // 
            // categoriesSymbolTypeButtonLoading
            // 
            this.categoriesSymbolTypeButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categoriesSymbolTypeButtonLoading.Image = global::PluginBase2.Properties.Resources.type;
            this.categoriesSymbolTypeButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categoriesSymbolTypeButtonLoading.Name = "categoriesSymbolTypeButtonLoading";
            this.categoriesSymbolTypeButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.categoriesSymbolTypeButtonLoading.ToolTipText = "Symbol type";
            // 
            // categoriesSymbolSizeButtonLoading
            // 
            this.categoriesSymbolSizeButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categoriesSymbolSizeButtonLoading.Image = global::PluginBase2.Properties.Resources.size;
            this.categoriesSymbolSizeButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categoriesSymbolSizeButtonLoading.Name = "categoriesSymbolSizeButtonLoading";
            this.categoriesSymbolSizeButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.categoriesSymbolSizeButtonLoading.ToolTipText = "Symbol size";
            // 
            // categoriesShowLabelsButtonLoading
            // 
            this.categoriesShowLabelsButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categoriesShowLabelsButtonLoading.Image = global::PluginBase2.Properties.Resources.label;
            this.categoriesShowLabelsButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categoriesShowLabelsButtonLoading.Name = "categoriesShowLabelsButtonLoading";
            this.categoriesShowLabelsButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.categoriesShowLabelsButtonLoading.ToolTipText = "Show labels";
            // 
            // categories3DSymbolTypeButtonLoading
            // 
            this.categories3DSymbolTypeButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categories3DSymbolTypeButtonLoading.Image = global::PluginBase2.Properties.Resources.type;
            this.categories3DSymbolTypeButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categories3DSymbolTypeButtonLoading.Name = "categories3DSymbolTypeButtonLoading";
            this.categories3DSymbolTypeButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.categories3DSymbolTypeButtonLoading.ToolTipText = "3D symbol type";
            // 
            // categories3DSymbolSizeButtonLoading
            // 
            this.categories3DSymbolSizeButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.categories3DSymbolSizeButtonLoading.Image = global::PluginBase2.Properties.Resources.size;
            this.categories3DSymbolSizeButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.categories3DSymbolSizeButtonLoading.Name = "categories3DSymbolSizeButtonLoading";
            this.categories3DSymbolSizeButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.categories3DSymbolSizeButtonLoading.ToolTipText = "3D symbol size";
            // 
            // multipleColorsButtonLoading
            // 
            this.multipleColorsButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.multipleColorsButtonLoading.Image = global::PluginBase2.Properties.Resources.multipleColors;
            this.multipleColorsButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.multipleColorsButtonLoading.Name = "multipleColorsButtonLoading";
            this.multipleColorsButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.multipleColorsButtonLoading.ToolTipText = "Multiple colors";
            // 
            // multipleSymbolsButtonLoading
            // 
            this.multipleSymbolsButtonLoading.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.multipleSymbolsButtonLoading.Image = global::PluginBase2.Properties.Resources.type;
            this.multipleSymbolsButtonLoading.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.multipleSymbolsButtonLoading.Name = "multipleSymbolsButtonLoading";
            this.multipleSymbolsButtonLoading.Size = new System.Drawing.Size(23, 22);
            this.multipleSymbolsButtonLoading.ToolTipText = "Multiple symbols";
            // 
            // hidePanelButton2D
            // 
            this.hidePanelButton2D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hidePanelButton2D.Image = global::PluginBase2.Properties.Resources.hide;
            this.hidePanelButton2D.Location = new System.Drawing.Point(485, 205);
            this.hidePanelButton2D.Margin = new System.Windows.Forms.Padding(0);
            this.hidePanelButton2D.Name = "hidePanelButton2D";
            this.hidePanelButton2D.Size = new System.Drawing.Size(23, 23);
            this.hidePanelButton2D.TabIndex = 2;
            this.hidePanelButton2D.UseVisualStyleBackColor = true;
            // 
            // hidePanelButton3D
            // 
            this.hidePanelButton3D.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.hidePanelButton3D.Image = global::PluginBase2.Properties.Resources.hide;
            this.hidePanelButton3D.Location = new System.Drawing.Point(488, 208);
            this.hidePanelButton3D.Margin = new System.Windows.Forms.Padding(0);
            this.hidePanelButton3D.Name = "hidePanelButton3D";
            this.hidePanelButton3D.Size = new System.Drawing.Size(23, 23);
            this.hidePanelButton3D.TabIndex = 1;
            this.hidePanelButton3D.UseVisualStyleBackColor = true;
            // 
            // PcaControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "PcaControl";
            this.Size = new System.Drawing.Size(875, 470);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.dimensionsTabControl.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabControl dimensionsTabControl;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private BaseLib.Forms.Table.TableView projectionsTableView;
        private BaseLib.Forms.Table.TableView projectionsCategoriesTableView;
        private BaseLib.Forms.Table.TableView loadingsTableView;
        private BaseLib.Forms.Table.TableView loadingsCategoriesTableView;
        private PluginBase.Scatter.ScatterPlotView2 projectionsScatterPlot1D;
        private PluginBase.Scatter.ScatterPlotView2 loadingsScatterPlot1D;
        private PluginBase.Scatter.ScatterPlotView2 projectionsScatterPlot2D;
        private PluginBase.Scatter.ScatterPlotView2 loadingsScatterPlot2D;
        private System.Windows.Forms.ToolStripComboBox component1Box;
        private System.Windows.Forms.ToolStripComboBox component2Box;
        private System.Windows.Forms.ToolStripComboBox component3Box;
        private System.Windows.Forms.ToolStripButton exportLoadingsButton;
        private System.Windows.Forms.ToolStripButton exportProjectionsButton;
        private System.Windows.Forms.ToolStripButton subtractComponentsButton;
        private System.Windows.Forms.ToolStripButton exportProjectionsSelectionButton;
        private System.Windows.Forms.ToolStripButton exportLoadingsSelectionButton;
        private System.Windows.Forms.ToolStripButton pointsSymbolColorButtonProj;
        private System.Windows.Forms.ToolStripButton pointsSymbolTypeButtonProj;
        private System.Windows.Forms.ToolStripButton pointsSymbolSizeButtonProj;
        private System.Windows.Forms.ToolStripButton pointsShowLabelsButtonProj;
        private System.Windows.Forms.ToolStripButton points3DSymbolTypeButtonProj;
        private System.Windows.Forms.ToolStripButton categoriesSymbolColorButtonProj;
        private System.Windows.Forms.ToolStripButton categoriesSymbolTypeButtonProj;
        private System.Windows.Forms.ToolStripButton categoriesSymbolSizeButtonProj;
        private System.Windows.Forms.ToolStripButton categoriesShowLabelsButtonProj;
        private System.Windows.Forms.ToolStripButton categories3DSymbolTypeButtonProj;
        private System.Windows.Forms.ToolStripButton categories3DSymbolSizeButtonProj;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton multipleColorsButtonProj;
        private System.Windows.Forms.ToolStripButton multipleSymbolsButtonProj;
        private System.Windows.Forms.ToolStripButton pointsSymbolColorButtonLoading;
        private System.Windows.Forms.ToolStripButton pointsSymbolTypeButtonLoading;
        private System.Windows.Forms.ToolStripButton pointsSymbolSizeButtonLoading;
        private System.Windows.Forms.ToolStripButton pointsShowLabelsButtonLoading;
        private System.Windows.Forms.ToolStripButton points3DSymbolTypeButtonLoading;
        private System.Windows.Forms.ToolStripButton points3DSymbolSizeButtonLoading;
        private System.Windows.Forms.ToolStripButton categoriesSymbolColorButtonLoading;
        private System.Windows.Forms.ToolStripButton categoriesSymbolTypeButtonLoading;
        private System.Windows.Forms.ToolStripButton categoriesSymbolSizeButtonLoading;
        private System.Windows.Forms.ToolStripButton categoriesShowLabelsButtonLoading;
        private System.Windows.Forms.ToolStripButton categories3DSymbolTypeButtonLoading;
        private System.Windows.Forms.ToolStripButton categories3DSymbolSizeButtonLoading;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton multipleColorsButtonLoading;
        private System.Windows.Forms.ToolStripButton multipleSymbolsButtonLoading;
        private System.Windows.Forms.ToolStripButton points3DSymbolSizeButtonProj;
        private UtilsWf.Scatter3D.ScatterPlot3D projectionsScatterPlot3D;
        private UtilsWf.Scatter3D.ScatterPlot3D loadingsScatterPlot3D;
        private System.Windows.Forms.Button hidePanelButton1D;
        private System.Windows.Forms.Button hidePanelButton2D;
        private System.Windows.Forms.Button hidePanelButton3D;
    }
}
