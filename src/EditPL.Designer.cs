namespace GraphUI
{
    partial class EditPL
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonX_OK = new DevComponents.DotNetBar.ButtonX();
            this.buttonX_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar7 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_measure = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_hHole = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_hSlot = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_vHole = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_vSlot = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_hShapeSlot = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_vShapeSlot = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_RemovePoint = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_chamfer = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_fillet = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_CutRec = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_DrawAxuLine = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DrawAxuCir = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_ClearAxu = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_DrawLine = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DrawArc = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DrawRec = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_DrawCircle = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_Clear = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Restore = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar_Operation = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem_Undo = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem_Redo = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.panel3 = new System.Windows.Forms.Panel();
            this.contextMenuStrip_closeLoop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_move = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SetContourDepth = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SetFB = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Back = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.superGridControl_Point = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.gridColumn_Pt_NO = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn_Pt_Type = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn_Pt_X = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn_Pt_Y = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn_Pt_Z = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn_fb = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.superGridControl_CC = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.gridColumn_CC_Index = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.gridColumn_CC_CC = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.contextMenuStrip_mark = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ArrangeMark = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_editMark = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_deleteMark = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_measureDim = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_deleteMeasureDim = new System.Windows.Forms.ToolStripMenuItem();
            this.ribbonControl1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.contextMenuStrip_closeLoop.SuspendLayout();
            this.panel_Back.SuspendLayout();
            this.contextMenuStrip_mark.SuspendLayout();
            this.contextMenuStrip_measureDim.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonX_OK
            // 
            this.buttonX_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX_OK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonX_OK.Location = new System.Drawing.Point(1126, 591);
            this.buttonX_OK.Name = "buttonX_OK";
            this.buttonX_OK.Size = new System.Drawing.Size(75, 23);
            this.buttonX_OK.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonX_OK.TabIndex = 8;
            this.buttonX_OK.Text = "确定";
            this.buttonX_OK.Click += new System.EventHandler(this.buttonX_OK_Click);
            // 
            // buttonX_Cancel
            // 
            this.buttonX_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonX_Cancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueOrb;
            this.buttonX_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonX_Cancel.Location = new System.Drawing.Point(1207, 591);
            this.buttonX_Cancel.Name = "buttonX_Cancel";
            this.buttonX_Cancel.Size = new System.Drawing.Size(75, 23);
            this.buttonX_Cancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.buttonX_Cancel.TabIndex = 8;
            this.buttonX_Cancel.Text = "取消";
            // 
            // toolTip1
            // 
            this.toolTip1.ShowAlways = true;
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(0, -23);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.qatCustomizeItem1});
            this.ribbonControl1.Size = new System.Drawing.Size(1299, 103);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonControl1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControl1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControl1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControl1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControl1.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControl1.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControl1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControl1.SystemText.QatDialogOkButton = "OK";
            this.ribbonControl1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControl1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControl1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 12;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonPanel1.Controls.Add(this.ribbonBar7);
            this.ribbonPanel1.Controls.Add(this.ribbonBar6);
            this.ribbonPanel1.Controls.Add(this.ribbonBar5);
            this.ribbonPanel1.Controls.Add(this.ribbonBar4);
            this.ribbonPanel1.Controls.Add(this.ribbonBar3);
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Controls.Add(this.ribbonBar_Operation);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 26);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1299, 74);
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar7
            // 
            this.ribbonBar7.AutoOverflowEnabled = true;
            this.ribbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar7.ContainerControlProcessDialogKey = true;
            this.ribbonBar7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar7.DragDropSupport = true;
            this.ribbonBar7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_measure});
            this.ribbonBar7.Location = new System.Drawing.Point(1166, 0);
            this.ribbonBar7.Name = "ribbonBar7";
            this.ribbonBar7.Size = new System.Drawing.Size(72, 71);
            this.ribbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar7.TabIndex = 7;
            this.ribbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_measure
            // 
            this.buttonItem_measure.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_measure.Image = global::GraphUI.Properties.Resources.measure;
            this.buttonItem_measure.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_measure.Name = "buttonItem_measure";
            this.buttonItem_measure.SubItemsExpandWidth = 14;
            this.buttonItem_measure.Tag = "0";
            this.buttonItem_measure.Text = "测量标注";
            this.buttonItem_measure.Click += new System.EventHandler(this.buttonItem_measure_Click);
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.AutoOverflowEnabled = true;
            this.ribbonBar6.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.ContainerControlProcessDialogKey = true;
            this.ribbonBar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar6.DragDropSupport = true;
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_hHole,
            this.buttonItem_hSlot,
            this.buttonItem_vHole,
            this.buttonItem_vSlot,
            this.buttonItem_hShapeSlot,
            this.buttonItem_vShapeSlot});
            this.ribbonBar6.Location = new System.Drawing.Point(802, 0);
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Size = new System.Drawing.Size(364, 71);
            this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar6.TabIndex = 6;
            this.ribbonBar6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_hHole
            // 
            this.buttonItem_hHole.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_hHole.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_hHole.Name = "buttonItem_hHole";
            this.buttonItem_hHole.SubItemsExpandWidth = 14;
            this.buttonItem_hHole.Symbol = "59509";
            this.buttonItem_hHole.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_hHole.Tag = "0";
            this.buttonItem_hHole.Text = "水平孔";
            this.buttonItem_hHole.Click += new System.EventHandler(this.buttonItem_hHole_Click);
            // 
            // buttonItem_hSlot
            // 
            this.buttonItem_hSlot.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_hSlot.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_hSlot.Name = "buttonItem_hSlot";
            this.buttonItem_hSlot.SubItemsExpandWidth = 14;
            this.buttonItem_hSlot.Symbol = "59504";
            this.buttonItem_hSlot.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_hSlot.Text = "水平槽";
            this.buttonItem_hSlot.Click += new System.EventHandler(this.buttonItem_hSlot_Click);
            // 
            // buttonItem_vHole
            // 
            this.buttonItem_vHole.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_vHole.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_vHole.Name = "buttonItem_vHole";
            this.buttonItem_vHole.SubItemsExpandWidth = 14;
            this.buttonItem_vHole.Symbol = "59526";
            this.buttonItem_vHole.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_vHole.Text = "垂直孔";
            this.buttonItem_vHole.Click += new System.EventHandler(this.buttonItem_vHole_Click);
            // 
            // buttonItem_vSlot
            // 
            this.buttonItem_vSlot.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_vSlot.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_vSlot.Name = "buttonItem_vSlot";
            this.buttonItem_vSlot.SubItemsExpandWidth = 14;
            this.buttonItem_vSlot.Symbol = "59553";
            this.buttonItem_vSlot.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_vSlot.Text = "垂直槽";
            this.buttonItem_vSlot.Click += new System.EventHandler(this.buttonItem_vSlot_Click);
            // 
            // buttonItem_hShapeSlot
            // 
            this.buttonItem_hShapeSlot.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_hShapeSlot.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_hShapeSlot.Name = "buttonItem_hShapeSlot";
            this.buttonItem_hShapeSlot.SubItemsExpandWidth = 14;
            this.buttonItem_hShapeSlot.Symbol = "59553";
            this.buttonItem_hShapeSlot.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_hShapeSlot.Text = "水平造型槽";
            this.buttonItem_hShapeSlot.Click += new System.EventHandler(this.buttonItem_hShapeSlot_Click);
            // 
            // buttonItem_vShapeSlot
            // 
            this.buttonItem_vShapeSlot.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_vShapeSlot.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_vShapeSlot.Name = "buttonItem_vShapeSlot";
            this.buttonItem_vShapeSlot.SubItemsExpandWidth = 14;
            this.buttonItem_vShapeSlot.Symbol = "59553";
            this.buttonItem_vShapeSlot.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_vShapeSlot.Text = "垂直造型槽";
            this.buttonItem_vShapeSlot.Click += new System.EventHandler(this.buttonItem_vShapeSlot_Click);
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.AutoOverflowEnabled = true;
            this.ribbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.ContainerControlProcessDialogKey = true;
            this.ribbonBar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar5.DragDropSupport = true;
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_RemovePoint});
            this.ribbonBar5.Location = new System.Drawing.Point(744, 0);
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Size = new System.Drawing.Size(58, 71);
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar5.TabIndex = 5;
            this.ribbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_RemovePoint
            // 
            this.buttonItem_RemovePoint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_RemovePoint.Image = global::GraphUI.Properties.Resources.RemovePoint;
            this.buttonItem_RemovePoint.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_RemovePoint.Name = "buttonItem_RemovePoint";
            this.buttonItem_RemovePoint.SubItemsExpandWidth = 14;
            this.buttonItem_RemovePoint.Tag = "0";
            this.buttonItem_RemovePoint.Text = "移除点";
            this.buttonItem_RemovePoint.Click += new System.EventHandler(this.Btn_OperationPointType);
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.AutoOverflowEnabled = true;
            this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.ContainerControlProcessDialogKey = true;
            this.ribbonBar4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar4.DragDropSupport = true;
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_chamfer,
            this.buttonItem_fillet,
            this.buttonItem_CutRec});
            this.ribbonBar4.Location = new System.Drawing.Point(608, 0);
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Size = new System.Drawing.Size(136, 71);
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar4.TabIndex = 4;
            this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_chamfer
            // 
            this.buttonItem_chamfer.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_chamfer.Image = global::GraphUI.Properties.Resources.chamfer;
            this.buttonItem_chamfer.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_chamfer.Name = "buttonItem_chamfer";
            this.buttonItem_chamfer.SubItemsExpandWidth = 14;
            this.buttonItem_chamfer.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_chamfer.Tag = "1";
            this.buttonItem_chamfer.Text = "倒角";
            this.buttonItem_chamfer.Click += new System.EventHandler(this.Btn_OperationPointType);
            // 
            // buttonItem_fillet
            // 
            this.buttonItem_fillet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_fillet.Image = global::GraphUI.Properties.Resources.fillet;
            this.buttonItem_fillet.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_fillet.Name = "buttonItem_fillet";
            this.buttonItem_fillet.SubItemsExpandWidth = 14;
            this.buttonItem_fillet.Tag = "2";
            this.buttonItem_fillet.Text = "倒圆";
            this.buttonItem_fillet.Click += new System.EventHandler(this.Btn_OperationPointType);
            // 
            // buttonItem_CutRec
            // 
            this.buttonItem_CutRec.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_CutRec.Image = global::GraphUI.Properties.Resources.CutRec;
            this.buttonItem_CutRec.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_CutRec.Name = "buttonItem_CutRec";
            this.buttonItem_CutRec.SubItemsExpandWidth = 14;
            this.buttonItem_CutRec.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_CutRec.Tag = "3";
            this.buttonItem_CutRec.Text = "切角";
            this.buttonItem_CutRec.Click += new System.EventHandler(this.Btn_OperationPointType);
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.DragDropSupport = true;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_DrawAxuLine,
            this.buttonItem_DrawAxuCir,
            this.buttonItem_ClearAxu});
            this.ribbonBar3.Location = new System.Drawing.Point(391, 0);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(217, 71);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar3.TabIndex = 3;
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_DrawAxuLine
            // 
            this.buttonItem_DrawAxuLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_DrawAxuLine.Image = global::GraphUI.Properties.Resources.AxuLine;
            this.buttonItem_DrawAxuLine.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_DrawAxuLine.Name = "buttonItem_DrawAxuLine";
            this.buttonItem_DrawAxuLine.SubItemsExpandWidth = 14;
            this.buttonItem_DrawAxuLine.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_DrawAxuLine.Tag = "4";
            this.buttonItem_DrawAxuLine.Text = "画辅助直线";
            this.buttonItem_DrawAxuLine.Click += new System.EventHandler(this.Btn_drawingType);
            // 
            // buttonItem_DrawAxuCir
            // 
            this.buttonItem_DrawAxuCir.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_DrawAxuCir.Image = global::GraphUI.Properties.Resources.AxuArc;
            this.buttonItem_DrawAxuCir.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_DrawAxuCir.Name = "buttonItem_DrawAxuCir";
            this.buttonItem_DrawAxuCir.SubItemsExpandWidth = 14;
            this.buttonItem_DrawAxuCir.Tag = "5";
            this.buttonItem_DrawAxuCir.Text = "画辅助圆";
            this.buttonItem_DrawAxuCir.Click += new System.EventHandler(this.Btn_drawingType);
            // 
            // buttonItem_ClearAxu
            // 
            this.buttonItem_ClearAxu.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_ClearAxu.Image = global::GraphUI.Properties.Resources.ClearAxu;
            this.buttonItem_ClearAxu.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_ClearAxu.Name = "buttonItem_ClearAxu";
            this.buttonItem_ClearAxu.SubItemsExpandWidth = 14;
            this.buttonItem_ClearAxu.Text = "清除辅助线";
            this.buttonItem_ClearAxu.Click += new System.EventHandler(this.buttonItem_clearAxuLine_Click);
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.DragDropSupport = true;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_DrawLine,
            this.buttonItem_DrawArc,
            this.buttonItem_DrawRec,
            this.buttonItem_DrawCircle});
            this.ribbonBar2.Location = new System.Drawing.Point(192, 0);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(199, 71);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar2.TabIndex = 2;
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_DrawLine
            // 
            this.buttonItem_DrawLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_DrawLine.Image = global::GraphUI.Properties.Resources.drawLine;
            this.buttonItem_DrawLine.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_DrawLine.Name = "buttonItem_DrawLine";
            this.buttonItem_DrawLine.SubItemsExpandWidth = 14;
            this.buttonItem_DrawLine.Tag = "0";
            this.buttonItem_DrawLine.Text = "画直线";
            this.buttonItem_DrawLine.Click += new System.EventHandler(this.Btn_drawingType);
            // 
            // buttonItem_DrawArc
            // 
            this.buttonItem_DrawArc.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_DrawArc.Image = global::GraphUI.Properties.Resources.drawArc;
            this.buttonItem_DrawArc.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_DrawArc.Name = "buttonItem_DrawArc";
            this.buttonItem_DrawArc.SubItemsExpandWidth = 14;
            this.buttonItem_DrawArc.Tag = "1";
            this.buttonItem_DrawArc.Text = "画圆弧";
            this.buttonItem_DrawArc.Click += new System.EventHandler(this.Btn_drawingType);
            // 
            // buttonItem_DrawRec
            // 
            this.buttonItem_DrawRec.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_DrawRec.Image = global::GraphUI.Properties.Resources.drawRec;
            this.buttonItem_DrawRec.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_DrawRec.Name = "buttonItem_DrawRec";
            this.buttonItem_DrawRec.SubItemsExpandWidth = 14;
            this.buttonItem_DrawRec.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonItem_DrawRec.Tag = "2";
            this.buttonItem_DrawRec.Text = "画矩形";
            this.buttonItem_DrawRec.Click += new System.EventHandler(this.Btn_drawingType);
            // 
            // buttonItem_DrawCircle
            // 
            this.buttonItem_DrawCircle.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_DrawCircle.Image = global::GraphUI.Properties.Resources.drawCircle;
            this.buttonItem_DrawCircle.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_DrawCircle.Name = "buttonItem_DrawCircle";
            this.buttonItem_DrawCircle.SubItemsExpandWidth = 14;
            this.buttonItem_DrawCircle.Tag = "3";
            this.buttonItem_DrawCircle.Text = "画圆";
            this.buttonItem_DrawCircle.Click += new System.EventHandler(this.Btn_drawingType);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Clear,
            this.buttonItem_Restore});
            this.ribbonBar1.Location = new System.Drawing.Point(92, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(100, 71);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar1.TabIndex = 1;
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_Clear
            // 
            this.buttonItem_Clear.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_Clear.Image = global::GraphUI.Properties.Resources.FileNew;
            this.buttonItem_Clear.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_Clear.Name = "buttonItem_Clear";
            this.buttonItem_Clear.SubItemsExpandWidth = 14;
            this.buttonItem_Clear.Text = "清空";
            this.buttonItem_Clear.Click += new System.EventHandler(this.buttonItem_Clear_Click);
            // 
            // buttonItem_Restore
            // 
            this.buttonItem_Restore.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_Restore.Image = global::GraphUI.Properties.Resources.restore;
            this.buttonItem_Restore.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_Restore.Name = "buttonItem_Restore";
            this.buttonItem_Restore.SubItemsExpandWidth = 14;
            this.buttonItem_Restore.Text = "还原默认";
            this.buttonItem_Restore.Click += new System.EventHandler(this.buttonItem_Restore_Click);
            // 
            // ribbonBar_Operation
            // 
            this.ribbonBar_Operation.AutoOverflowEnabled = true;
            this.ribbonBar_Operation.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar_Operation.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar_Operation.ContainerControlProcessDialogKey = true;
            this.ribbonBar_Operation.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar_Operation.DragDropSupport = true;
            this.ribbonBar_Operation.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem_Undo,
            this.buttonItem_Redo});
            this.ribbonBar_Operation.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar_Operation.Name = "ribbonBar_Operation";
            this.ribbonBar_Operation.Size = new System.Drawing.Size(89, 71);
            this.ribbonBar_Operation.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar_Operation.TabIndex = 0;
            this.ribbonBar_Operation.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar_Operation.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem_Undo
            // 
            this.buttonItem_Undo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_Undo.Image = global::GraphUI.Properties.Resources.Undo;
            this.buttonItem_Undo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_Undo.Name = "buttonItem_Undo";
            this.buttonItem_Undo.SubItemsExpandWidth = 14;
            this.buttonItem_Undo.Text = "撤销";
            this.buttonItem_Undo.Click += new System.EventHandler(this.buttonItem_Undo_Click);
            // 
            // buttonItem_Redo
            // 
            this.buttonItem_Redo.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem_Redo.Image = global::GraphUI.Properties.Resources.Redo;
            this.buttonItem_Redo.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem_Redo.Name = "buttonItem_Redo";
            this.buttonItem_Redo.SubItemsExpandWidth = 14;
            this.buttonItem_Redo.Text = "重做";
            this.buttonItem_Redo.Click += new System.EventHandler(this.buttonItem_Redo_Click);
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.SymbolColor = System.Drawing.SystemColors.Window;
            // 
            // qatCustomizeItem1
            // 
            this.qatCustomizeItem1.Name = "qatCustomizeItem1";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.ribbonControl1);
            this.panel3.Location = new System.Drawing.Point(-3, -2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1302, 79);
            this.panel3.TabIndex = 12;
            // 
            // contextMenuStrip_closeLoop
            // 
            this.contextMenuStrip_closeLoop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem_delete,
            this.ToolStripMenuItem_move,
            this.ToolStripMenuItem_SetContourDepth,
            this.ToolStripMenuItem_SetFB});
            this.contextMenuStrip_closeLoop.Name = "contextMenuStrip1";
            this.contextMenuStrip_closeLoop.Size = new System.Drawing.Size(149, 92);
            // 
            // toolStripMenuItem_delete
            // 
            this.toolStripMenuItem_delete.Name = "toolStripMenuItem_delete";
            this.toolStripMenuItem_delete.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem_delete.Text = "删除";
            this.toolStripMenuItem_delete.Click += new System.EventHandler(this.toolStripMenuItem_delete_Click);
            // 
            // ToolStripMenuItem_move
            // 
            this.ToolStripMenuItem_move.Name = "ToolStripMenuItem_move";
            this.ToolStripMenuItem_move.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_move.Text = "移动";
            this.ToolStripMenuItem_move.Click += new System.EventHandler(this.ToolStripMenuItem_move_Click);
            // 
            // ToolStripMenuItem_SetContourDepth
            // 
            this.ToolStripMenuItem_SetContourDepth.Name = "ToolStripMenuItem_SetContourDepth";
            this.ToolStripMenuItem_SetContourDepth.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_SetContourDepth.Text = "设置轮廓深度";
            this.ToolStripMenuItem_SetContourDepth.Click += new System.EventHandler(this.ToolStripMenuItem_SetContourDepth_Click);
            // 
            // ToolStripMenuItem_SetFB
            // 
            this.ToolStripMenuItem_SetFB.Name = "ToolStripMenuItem_SetFB";
            this.ToolStripMenuItem_SetFB.Size = new System.Drawing.Size(148, 22);
            this.ToolStripMenuItem_SetFB.Text = "设置封边厚度";
            this.ToolStripMenuItem_SetFB.Click += new System.EventHandler(this.ToolStripMenuItem_SetFB_Click);
            // 
            // panel_Back
            // 
            this.panel_Back.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Back.Controls.Add(this.panel1);
            this.panel_Back.Controls.Add(this.superGridControl_Point);
            this.panel_Back.Controls.Add(this.superGridControl_CC);
            this.panel_Back.Location = new System.Drawing.Point(12, 77);
            this.panel_Back.Name = "panel_Back";
            this.panel_Back.Size = new System.Drawing.Size(1270, 508);
            this.panel_Back.TabIndex = 20;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(435, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(835, 508);
            this.panel1.TabIndex = 2;
            // 
            // superGridControl_Point
            // 
            this.superGridControl_Point.Dock = System.Windows.Forms.DockStyle.Left;
            this.superGridControl_Point.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.superGridControl_Point.Location = new System.Drawing.Point(110, 0);
            this.superGridControl_Point.Name = "superGridControl_Point";
            this.superGridControl_Point.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.OnlySort;
            this.superGridControl_Point.PrimaryGrid.Columns.Add(this.gridColumn_Pt_NO);
            this.superGridControl_Point.PrimaryGrid.Columns.Add(this.gridColumn_Pt_Type);
            this.superGridControl_Point.PrimaryGrid.Columns.Add(this.gridColumn_Pt_X);
            this.superGridControl_Point.PrimaryGrid.Columns.Add(this.gridColumn_Pt_Y);
            this.superGridControl_Point.PrimaryGrid.Columns.Add(this.gridColumn_Pt_Z);
            this.superGridControl_Point.PrimaryGrid.Columns.Add(this.gridColumn_fb);
            this.superGridControl_Point.PrimaryGrid.InitialSelection = DevComponents.DotNetBar.SuperGrid.RelativeSelection.None;
            this.superGridControl_Point.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.superGridControl_Point.PrimaryGrid.ShowRowHeaders = false;
            this.superGridControl_Point.Size = new System.Drawing.Size(325, 508);
            this.superGridControl_Point.TabIndex = 1;
            this.superGridControl_Point.Text = "superGridControl2";
            this.superGridControl_Point.CellValueChanged += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridCellValueChangedEventArgs>(this.superGridControl_Point_CellValueChanged);
            this.superGridControl_Point.RowClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(this.superGridControl_Point_RowClick);
            // 
            // gridColumn_Pt_NO
            // 
            this.gridColumn_Pt_NO.AllowEdit = false;
            this.gridColumn_Pt_NO.Name = "编号";
            this.gridColumn_Pt_NO.ToolTip = "编号";
            this.gridColumn_Pt_NO.Width = 42;
            // 
            // gridColumn_Pt_Type
            // 
            this.gridColumn_Pt_Type.AllowEdit = false;
            this.gridColumn_Pt_Type.Name = "类型";
            this.gridColumn_Pt_Type.Width = 43;
            // 
            // gridColumn_Pt_X
            // 
            this.gridColumn_Pt_X.Name = "X坐标";
            this.gridColumn_Pt_X.Width = 60;
            // 
            // gridColumn_Pt_Y
            // 
            this.gridColumn_Pt_Y.Name = "Y坐标";
            this.gridColumn_Pt_Y.Width = 60;
            // 
            // gridColumn_Pt_Z
            // 
            this.gridColumn_Pt_Z.AllowEdit = false;
            this.gridColumn_Pt_Z.Name = "Z坐标";
            this.gridColumn_Pt_Z.Width = 60;            
            // 
            // gridColumn_fb
            // 
            this.gridColumn_fb.Name = "封边";
            this.gridColumn_fb.Width = 60;
            // 
            // superGridControl_CC
            // 
            this.superGridControl_CC.Dock = System.Windows.Forms.DockStyle.Left;
            this.superGridControl_CC.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.superGridControl_CC.Location = new System.Drawing.Point(0, 0);
            this.superGridControl_CC.Name = "superGridControl_CC";
            this.superGridControl_CC.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.OnlySort;
            this.superGridControl_CC.PrimaryGrid.Columns.Add(this.gridColumn_CC_Index);
            this.superGridControl_CC.PrimaryGrid.Columns.Add(this.gridColumn_CC_CC);
            this.superGridControl_CC.PrimaryGrid.InitialSelection = DevComponents.DotNetBar.SuperGrid.RelativeSelection.None;
            this.superGridControl_CC.PrimaryGrid.MultiSelect = false;
            this.superGridControl_CC.PrimaryGrid.SelectionGranularity = DevComponents.DotNetBar.SuperGrid.SelectionGranularity.Row;
            this.superGridControl_CC.PrimaryGrid.ShowRowHeaders = false;
            this.superGridControl_CC.Size = new System.Drawing.Size(110, 508);
            this.superGridControl_CC.TabIndex = 0;
            this.superGridControl_CC.Text = "superGridControl1";
            this.superGridControl_CC.RowClick += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowClickEventArgs>(this.superGridControl_CC_RowClick);
            this.superGridControl_CC.RowMouseDown += new System.EventHandler<DevComponents.DotNetBar.SuperGrid.GridRowMouseEventArgs>(this.superGridControl_CC_RowMouseDown);
            this.superGridControl_CC.Click += new System.EventHandler(this.superGridControl_CC_Click);
            // 
            // gridColumn_CC_Index
            // 
            this.gridColumn_CC_Index.AllowEdit = false;
            this.gridColumn_CC_Index.Name = "序号";
            this.gridColumn_CC_Index.Width = 45;
            // 
            // gridColumn_CC_CC
            // 
            this.gridColumn_CC_CC.AllowEdit = false;
            this.gridColumn_CC_CC.Name = "闭合轮廓";
            this.gridColumn_CC_CC.Width = 65;
            // 
            // contextMenuStrip_mark
            // 
            this.contextMenuStrip_mark.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ArrangeMark,
            this.ToolStripMenuItem_editMark,
            this.ToolStripMenuItem_deleteMark});
            this.contextMenuStrip_mark.Name = "contextMenuStrip_mark";
            this.contextMenuStrip_mark.Size = new System.Drawing.Size(101, 70);
            // 
            // ToolStripMenuItem_ArrangeMark
            // 
            this.ToolStripMenuItem_ArrangeMark.Name = "ToolStripMenuItem_ArrangeMark";
            this.ToolStripMenuItem_ArrangeMark.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_ArrangeMark.Text = "布置";
            this.ToolStripMenuItem_ArrangeMark.Click += new System.EventHandler(this.ToolStripMenuItem_ArrangeMark_Click);
            // 
            // ToolStripMenuItem_editMark
            // 
            this.ToolStripMenuItem_editMark.Name = "ToolStripMenuItem_editMark";
            this.ToolStripMenuItem_editMark.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_editMark.Text = "编辑";
            this.ToolStripMenuItem_editMark.Click += new System.EventHandler(this.ToolStripMenuItem_editMark_Click);
            // 
            // ToolStripMenuItem_deleteMark
            // 
            this.ToolStripMenuItem_deleteMark.Name = "ToolStripMenuItem_deleteMark";
            this.ToolStripMenuItem_deleteMark.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItem_deleteMark.Text = "删除";
            this.ToolStripMenuItem_deleteMark.Click += new System.EventHandler(this.ToolStripMenuItem_deleteMark_Click);
            // 
            // contextMenuStrip_measureDim
            // 
            this.contextMenuStrip_measureDim.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_deleteMeasureDim});
            this.contextMenuStrip_measureDim.Name = "contextMenuStrip_measureDim";
            this.contextMenuStrip_measureDim.Size = new System.Drawing.Size(153, 48);
            // 
            // ToolStripMenuItem_deleteMeasureDim
            // 
            this.ToolStripMenuItem_deleteMeasureDim.Name = "ToolStripMenuItem_deleteMeasureDim";
            this.ToolStripMenuItem_deleteMeasureDim.Size = new System.Drawing.Size(152, 22);
            this.ToolStripMenuItem_deleteMeasureDim.Text = "删除";
            this.ToolStripMenuItem_deleteMeasureDim.Click += new System.EventHandler(this.ToolStripMenuItem_deleteMeasureDim_Click);
            // 
            // EditPL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(235)))), ((int)(((byte)(247)))));
            this.CancelButton = this.buttonX_Cancel;
            this.ClientSize = new System.Drawing.Size(1294, 625);
            this.Controls.Add(this.panel_Back);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.buttonX_Cancel);
            this.Controls.Add(this.buttonX_OK);
            this.Name = "EditPL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "绘制板件轮廓线";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditPL_FormClosing);
            this.Load += new System.EventHandler(this.EditPL_Load);
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.contextMenuStrip_closeLoop.ResumeLayout(false);
            this.panel_Back.ResumeLayout(false);
            this.contextMenuStrip_mark.ResumeLayout(false);
            this.contextMenuStrip_measureDim.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX buttonX_OK;
        private DevComponents.DotNetBar.ButtonX buttonX_Cancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar_Operation;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Undo;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Redo;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.QatCustomizeItem qatCustomizeItem1;
        private System.Windows.Forms.Panel panel3;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Clear;
        private DevComponents.DotNetBar.ButtonItem buttonItem_Restore;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DrawLine;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DrawArc;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DrawRec;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DrawCircle;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DrawAxuLine;
        private DevComponents.DotNetBar.ButtonItem buttonItem_DrawAxuCir;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonItem buttonItem_chamfer;
        private DevComponents.DotNetBar.ButtonItem buttonItem_fillet;
        private DevComponents.DotNetBar.ButtonItem buttonItem_CutRec;
        private DevComponents.DotNetBar.ButtonItem buttonItem_ClearAxu;
        private DevComponents.DotNetBar.RibbonBar ribbonBar5;
        private DevComponents.DotNetBar.ButtonItem buttonItem_RemovePoint;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_closeLoop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_delete;
        private System.Windows.Forms.Panel panel_Back;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControl_Point;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControl_CC;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn_CC_Index;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn_CC_CC;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn_Pt_NO;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn_Pt_Type;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn_Pt_X;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn_Pt_Y;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn_Pt_Z;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SetContourDepth;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_move;
        private DevComponents.DotNetBar.SuperGrid.GridColumn gridColumn_fb;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_SetFB;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        private DevComponents.DotNetBar.ButtonItem buttonItem_hHole;
        private DevComponents.DotNetBar.ButtonItem buttonItem_hSlot;
        private DevComponents.DotNetBar.ButtonItem buttonItem_vHole;
        private DevComponents.DotNetBar.ButtonItem buttonItem_vSlot;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_mark;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ArrangeMark;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_editMark;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_deleteMark;
        private DevComponents.DotNetBar.ButtonItem buttonItem_hShapeSlot;
        private DevComponents.DotNetBar.ButtonItem buttonItem_vShapeSlot;
        private DevComponents.DotNetBar.RibbonBar ribbonBar7;
        private DevComponents.DotNetBar.ButtonItem buttonItem_measure;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_measureDim;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_deleteMeasureDim;
    }
}
