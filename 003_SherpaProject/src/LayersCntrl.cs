using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;



namespace SherpaProject
{
    internal class LayersCntrl
    {
        private RasterWorkSpace workLayers;
        private SherpaClass MyProject;
        private bool FlagSaveConfigChanges;
        private Panel tPanel;
        private SplitContainer LayersTreePanel_SplitContainer;
        private TreeView baseRastersTreeView;
        private TextBox baseRasterCommentTextBox;
        private Panel workRasters_Panel;
        private Button workRastersClearAll_Button;
        private Button workRastersResetAll_Button;
        private Button workRastersDelete_Button;
        private Button baseRastersTreeOpenCloseMode_Button;
        private bool ViewBaseRasters;
        private float Scale;
        private int ScrollBarW;
        TableLayoutPanel TableLayoutPanel0;

        private workRasterDef checkedWorkLayer;
        private List<RasterTreeViewTag> checkedRasterDefs;
        public bool baseRastersMode { get { return ViewBaseRasters; } }

        [System.Runtime.CompilerServices.IndexerName("checkedWorkLayerIndx")]
        public int this[int indx]
        {
            get
            {
                return FindworkLayerIndx(checkedWorkLayer);
            }
            set
            {
                if ((!ViewBaseRasters) && (value >= 0))
                { }
            }
        }//---public int this
        
        public LayersCntrl(RasterWorkSpace _workLayers, object _MyProject, 
            Panel _tPanel,
            SplitContainer _LayersTreePanel_SplitContainer, TreeView _baseRastersTreeView,
            TextBox _baseRasterCommentTextBox, Panel _workRasters_Panel, Button _workRastersClearAll_Button,
            Button _workRastersResetAll_Button, Button _workRastersDelete_Button, Button _baseRastersTreeOpenCloseMode_Button,
            bool _ViewBaseRasters, float _Scale, int _scrollBarW, bool _FlagSaveConfigChanges)
        {
            workLayers = _workLayers;
            MyProject = (SherpaClass)_MyProject;
            FlagSaveConfigChanges = _FlagSaveConfigChanges;
            tPanel = _tPanel;
            LayersTreePanel_SplitContainer = _LayersTreePanel_SplitContainer;
            baseRastersTreeView = _baseRastersTreeView;
            baseRasterCommentTextBox = _baseRasterCommentTextBox;
            workRasters_Panel = _workRasters_Panel;
            workRastersClearAll_Button = _workRastersClearAll_Button;
            workRastersResetAll_Button = _workRastersResetAll_Button;
            workRastersDelete_Button = _workRastersDelete_Button;
            baseRastersTreeOpenCloseMode_Button = _baseRastersTreeOpenCloseMode_Button;
            ViewBaseRasters = _ViewBaseRasters;
            Scale = _Scale;
            ScrollBarW = _scrollBarW;

            workRastersClearAll_Button.Click += workRastersClearAll_Button_Click;
            workRastersResetAll_Button.Click += workRastersResetAll_Button_Click;
            workRastersDelete_Button.Click += workRastersDelete_Button_Click;
            baseRastersTreeOpenCloseMode_Button.Click += baseRastersTreeOpenCloseMode_Button_Click;

            checkedRasterDefs = new List<RasterTreeViewTag>();

            CreateRastersTree();
            baseRastersTreeView.AfterSelect += RastersTreeView_AfterSelect;
            baseRastersTreeView.BeforeCheck += RastersTreeView_BeforeCheck;
            baseRastersTreeView.AfterCheck += RastersTreeView_AfterCheck;

            OnChangeViewBaseRasters();
            ResetButtonStatus();

            checkedWorkLayer = null;

            workRasters_Panel.Controls.Clear();

            TableLayoutPanel0 = new TableLayoutPanel();
            TableLayoutPanel0.Dock = DockStyle.Fill;
            TableLayoutPanel0.AutoScroll = true;
            TableLayoutPanel0.ColumnCount = 1;
            TableLayoutPanel0.ColumnStyles.Add(new ColumnStyle());
            TableLayoutPanel0.ColumnStyles[0].SizeType = SizeType.AutoSize;
            TableLayoutPanel0.RowCount = 0;
            this.workRasters_Panel.Controls.Add(TableLayoutPanel0);
            TableLayoutPanel0.Click += TableLayoutPanel0_Click;

            FillTableLayoutPanel0_By_WorkLayers(new Point(0, 0));
        }//---public LayersCntrl(



        public void Finish()
        {
            for (int j = TableLayoutPanel0.RowCount - 1; j >= 0; j--)
            {
                var oldRow = (workTableRow)this.TableLayoutPanel0.GetControlFromPosition(0, j);
                DiposeWorkTableRow(oldRow);
            }
            TableLayoutPanel0.Controls.Clear();
            TableLayoutPanel0.RowCount = 0;

            baseRastersTreeView.AfterSelect -= RastersTreeView_AfterSelect;
            baseRastersTreeView.BeforeCheck -= RastersTreeView_BeforeCheck;
            baseRastersTreeView.AfterCheck -= RastersTreeView_AfterCheck;
        }//---public void Finish()

        private void ClearTreeChecks()
        {
            TreeNode Root = baseRastersTreeView.Nodes[0];
            int j;
            for (int i = 0; i <= Root.Nodes.Count - 1; i++)
            {
                TreeNode NodeI = Root.Nodes[i];
                NodeI.Checked = false;
                for (j = 0; j <= NodeI.Nodes.Count - 1; j++)
                {
                    var nodeJ = NodeI.Nodes[j];
                    nodeJ.Checked = false;
             }
          }//---for (int i = 0; i <= Root.Nodes.Count - 1;
        }//---private void ClearTreeChecks()


        private List<workRasterDef> baseElsForCopy()
        {
            string ErrTxt = "";
            var elements = baseElsForCopy0(ref ErrTxt);
            if (ErrTxt != "")
            {
                ErrTxt = "Не допустима пометка группы и одновременно входящих в нее слоев" + ErrTxt;
                Microsoft.VisualBasic.Interaction.MsgBox(ErrTxt, MsgBoxStyle.OkOnly);
                return null;
            }
            if (elements.Count == 0)
            {
                Microsoft.VisualBasic.Interaction.MsgBox("Нет помеченных элементов базовой навигационной основы", MsgBoxStyle.OkOnly);
                return null;
            }

            foreach (var workDef in workLayers.WorkLayers)
            {
                var workBaseRef = workDef.BaseElRef;
                foreach (var checkedDef in elements)
                {
                    if (checkedDef.BaseElRef == workBaseRef)
                    {
                        ErrTxt = ErrTxt + "\r\n" + checkedDef.BaseElRef.Name;
                        continue;
                    }
                    if (workBaseRef is RasterGroup)
                    {
                        var wrGr = (RasterGroup)workBaseRef;
                        foreach (var wrLr in wrGr.Layers)
                        {
                            if (wrLr==checkedDef.BaseElRef)
                            {
                                ErrTxt = ErrTxt + "\r\n" + checkedDef.BaseElRef.Name;
                            }
                        }
                        continue;
                    }
                    if (checkedDef.BaseElRef is RasterGroup)
                    {
                        var clGr = (RasterGroup)checkedDef.BaseElRef;
                        foreach (var clLr in clGr.Layers)
                        {
                            if (workBaseRef==clLr)
                            {
                                ErrTxt = ErrTxt + "\r\n" + checkedDef.BaseElRef.Name;
                            }
                        }
                    }
                }//---foreach (var checkedDef in elements)
            }//---foreach (var workDef in workLayers.WorkLayers)

            if (ErrTxt!="")
            {
                ErrTxt = "В рабочем наборе недопустимо повторение растровых слоев\r\n" + ErrTxt;
                Microsoft.VisualBasic.Interaction.MsgBox(ErrTxt, MsgBoxStyle.OkOnly);
                return null;
            }

            return elements;
        }//---private List<workRasterDef> baseElsForCopy()

        private List<workRasterDef> baseElsForCopy0(ref string ErrTxt)
        {
            ErrTxt = "";
            var elements = new List<workRasterDef>();
            var Root = baseRastersTreeView.Nodes[0];
            for (int i = Root.Nodes.Count - 1; i >= 0; i--)
            {
                var nodeI = Root.Nodes[i];
                RasterDef elementI;
                var tag = (RasterTreeViewTag)nodeI.Tag;
                elementI = tag.RasterDef;
                if (nodeI.Checked) // элемент отмечен
                {
                    elements.Add(new workRasterDef(elementI, elementI.Transparency, elementI.Show));
                    if (tag.Type() == RasterTreeViewTag.TagType.Group)
                    {
                        for (var j = nodeI.Nodes.Count - 1; j >= 0; j--)
                        {
                            var nodeJ = nodeI.Nodes[j];
                            
                            if (nodeJ.Checked)
                            {
                                var tagJ = (RasterTreeViewTag)nodeJ.Tag;
                                var elementJ = tagJ.RasterDef;
                                ErrTxt = ErrTxt + "\r\n" + elementI.Name+":"+elementJ.Name;
                            }// if (nodeJ.Checked)
                        }//---for (var j = nodeI.Nodes.Count - 1;
                    }//--- if (tag.Type() == RasterTreeViewTag.TagType.Group)
                }//--- if (nodeI.Checked) // элемент отмечен
                else if (tag.Type() == RasterTreeViewTag.TagType.Group)
                {
                    for (var j = nodeI.Nodes.Count - 1; j >= 0; j--)
                    {
                        var nodeJ = nodeI.Nodes[j];
                        if (nodeJ.Checked) // элемент отмечен
                        {
                            var tagJ = (RasterTreeViewTag)nodeJ.Tag;
                            var elementJ = tagJ.RasterDef;
                            elements.Add(new workRasterDef(elementJ,
                                elementI.Transparency * elementJ.Transparency,
                                elementI.Show && elementJ.Show));
                        }//---if (nodeJ.Checked) // элемент отмечен
                    }//--- for (var j = nodeI.Nodes.Count - 1;
                }//--- if (nodeI.Checked)
            }//---for (var i = Root.Nodes.Count - 1;
            return elements;
        }//---private List<workRasterDef> baseElsForCopy0
        


        private void NotifyAboutChanges()
        {
            if (tPanel != null)
            {
                tPanel.Invalidate();
            }
            if (FlagSaveConfigChanges)
            {
                MyProject.Save();
            }
        }

        #region методы определения индексов слоя или элемента таблицы
        int FindworkRowIndx(workRasterDef workLayer)
        {
            if (workLayer == null)
            {
                return -1;
            }
            for (int i = 0; i <= this.TableLayoutPanel0.RowCount - 1; i++)
            {
                var tRow = (workTableRow)this.TableLayoutPanel0.GetControlFromPosition(0, i);
                if (tRow.workLayer == workLayer)
                {
                    return i;
                }
            }
            return -1;
        }//---private int FindworkRowIndx(workRasterDef workLayer)

        int FindworkRowIndx(int LayerIndx)
        {
            if (LayerIndx < 0)
                return -1;
            var workLayers = this.workLayers.WorkLayers;
            return workLayers.Count - LayerIndx - 1;

        }//---int FindworkRowIndx(int LayerIndx)

        int FindworkLayerIndx(workRasterDef workLayer)
        {
            if (workLayer == null)
            {
                return -1;
            }
            var workLayers = this.workLayers.WorkLayers;
            for (int i = 0; i <= workLayers.Count - 1; i++)
            {
                if (workLayers[i] == workLayer)
                {
                    return i;
                }
            }

            return -1;
        }//---private int FindworkLayerIndx(workRasterDef workLayer)

        int FindworkLayerIndx(int RowIndx)
        {
            if (RowIndx < 0)
                return -1;
            var workLayers = this.workLayers.WorkLayers;
            return workLayers.Count - RowIndx - 1;
        }//---private int FindworkLayerIndx(int RowIndx)

        #endregion


        private void ResetButtonStatus()
        {
            if (ViewBaseRasters || checkedWorkLayer==null)
            {
                workRastersDelete_Button.Visible = false;
            }
            else
            {
                workRastersDelete_Button.Visible = true;
            }
        } //---private void ResetButtonStatus()

        private void OnChangeViewBaseRasters()
        {

            if (ViewBaseRasters)
            {
                this.LayersTreePanel_SplitContainer.Panel1Collapsed = false;
                this.LayersTreePanel_SplitContainer.SplitterDistance = (int)Math.Round(this.LayersTreePanel_SplitContainer.Size.Height / 2.0); 
                baseRastersTreeOpenCloseMode_Button.Text = "Скрыть базовую основу";
            }
            else
            {
                this.LayersTreePanel_SplitContainer.Panel1Collapsed = true;
                baseRastersTreeOpenCloseMode_Button.Text = "Раскрыть базовую основу";
            }
        }//---private void OnChangeViewBaseRasters()

        private void TableLayoutPanel0_Clear()
        {
            for (int j = TableLayoutPanel0.RowCount - 1; j >= 0; j--)
            {
                var oldRow = (workTableRow)this.TableLayoutPanel0.GetControlFromPosition(0, j);
                DiposeWorkTableRow(oldRow);
            }
            TableLayoutPanel0.Controls.Clear();
            TableLayoutPanel0.RowCount = 0;
        }//---private void TableLayoutPanel0_Clear()

        private void FillTableLayoutPanel0_By_WorkLayers(Point oldPos)
        {
            TableLayoutPanel0_Clear();
            var g = this.workRasters_Panel.CreateGraphics();
            for (int i = workLayers.WorkLayers.Count - 1; i >= 0; i--)
            {
                TableLayoutPanel0.RowCount += 1;
                this.TableLayoutPanel0.RowStyles.Add(new RowStyle());
                this.TableLayoutPanel0.RowStyles[this.TableLayoutPanel0.RowCount - 1].SizeType = SizeType.AutoSize;
                var tableRow = new workTableRow(this.workLayers.WorkLayers[i], g, Scale, ScrollBarW);
                tableRow.ShowButton.Click += VisButton_Click;
                tableRow.TranparencyScrollBar.Scroll += TranparencyScrollBar_Scroll;
                tableRow.Layer_Name_TextBox.Click += MyTextBox_Click;
                this.TableLayoutPanel0.Controls.Add(tableRow, 0, this.TableLayoutPanel0.RowCount - 1);
            }//---for (int i = workLayers
            g.Dispose();
            oldPos.X = 0;
            oldPos.Y = Math.Abs(oldPos.Y);
            TableLayoutPanel0.AutoScrollPosition = oldPos;
        }//---private void FillTableLayoutPanel0_By_WorkLayers()

        private void DiposeWorkTableRow(workTableRow row)
        {
            row.ShowButton.Click -= VisButton_Click;
            row.TranparencyScrollBar.Scroll -= TranparencyScrollBar_Scroll;
            row.Layer_Name_TextBox.Click -= MyTextBox_Click;
            row.ShowButton.Dispose();
            row.ShowButton = null;
            row.TranparencyScrollBar.Dispose();
            row.TranparencyScrollBar = null;
            row.Layer_Name_TextBox.Dispose();
            row.Layer_Name_TextBox = null;
            row.Controls.Clear();
        }//--- private void DiposeWorkTableRow(workTableRow row)

        private void CreateRastersTree()
        {
            TreeNode root;
            TreeNode foundNode = null;
           
            baseRastersTreeView.BeginUpdate();
            baseRastersTreeView.HideSelection = false;
            baseRastersTreeView.LabelEdit = false;
            baseRastersTreeView.CheckBoxes = true;
            // Clear existing Nodes
            baseRastersTreeView.Nodes.Clear();
            // Add Root Node
            root = new TreeNode("Растровые слои навигационной основы");
            root.Tag = new RasterTreeViewTag(null, MyProject);
            root.ImageIndex = 3;
            root.ForeColor = Color.Brown;
            root.SelectedImageIndex = 3;
            baseRastersTreeView.Nodes.Add(root);
            for (int i = MyProject.layers.Count - 1; i >= 0; i--)
            {
                TreeNode node = new TreeNode(MyProject.layers[i].Name);
                node.Tag = new RasterTreeViewTag(MyProject.layers[i], MyProject);
                root.Nodes.Add(node);
                if (MyProject.layers[i] is RasterLayer)
                {
                    node.ImageIndex = 3;
                    node.SelectedImageIndex = 3;
                    node.BackColor = Color.LightYellow;
                }
                else
                {
                    node.ImageIndex = 0;
                    node.SelectedImageIndex = 0;
                    RasterGroup MyL = (RasterGroup)(MyProject.layers[i]);
                    {
                        TreeNode MyNode;
                        for (int j = MyL.Layers.Count - 1; j >= 0; j--)
                        {
                            MyNode = new TreeNode(MyL.Layers[j].Name);
                            MyNode.Tag = new RasterTreeViewTag(MyL.Layers[j], MyProject);
                            MyNode.ImageIndex = 3;
                            MyNode.SelectedImageIndex = 3;
                            MyNode.BackColor = Color.LightYellow;
                            node.Nodes.Add(MyNode);
                        }
                    }
                }
            }
            root.Expand();

            if ((foundNode != null))
            {
                baseRastersTreeView.SelectedNode = foundNode;
                baseRastersTreeView.SelectedNode.EnsureVisible();
            }
            baseRastersTreeView.EndUpdate();
            baseRastersTreeView.Select();

        }//---private void CreateRastersTree()

        private void RastersTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
        }//---private void RastersTreeView_BeforeCheck(object sender, TreeViewCancelEventArgs e)

        private void UncheckAllDauterNodes(TreeNode ParentNode)
        {
            ParentNode.Checked = false;
            foreach (TreeNode daughterNode in ParentNode.Nodes)
            {
                UncheckAllDauterNodes(daughterNode);
            }
        }//---private void UncheckAllDauterNodes(TreeNode ParentNode)

        private void RastersTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown)
            {
                return;
            }
            
            var tagRastreLayerI = (RasterTreeViewTag)e.Node.Tag;
            if (tagRastreLayerI.Type() == RasterTreeViewTag.TagType.Root)
            {
                return;
            }
            if (e.Node.Checked)
            {
                checkedRasterDefs.Add(tagRastreLayerI);
            }
            else
            {
                for (var i = 0; i <= checkedRasterDefs.Count - 1; i++)
                {
                    if (checkedRasterDefs[i] == tagRastreLayerI)
                    {
                        checkedRasterDefs.RemoveAt(i);
                        break;
                    }
                }
            }
                
        }//-----private void RastersTreeView_AfterCheck(object sender, TreeViewEventArgs e)


        private void RastersTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
        }//--- private void RastersTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)

        private void RastersTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            

            var tag = (RasterTreeViewTag)e.Node.Tag;
            if (tag.Type() == RasterTreeViewTag.TagType.Root)
            {
                baseRasterCommentTextBox.Text = "";
            }
            else
            {
                baseRasterCommentTextBox.Text = tag.RasterDef.Comment;
            }
        }//---private void RastersTreeView_AfterSelect(object sender, TreeViewEventArgs e)

        private void workRastersClearAll_Button_Click(object sender, EventArgs e)
        {
            this.workLayers.WorkLayers.Clear();
            FillTableLayoutPanel0_By_WorkLayers(new Point(0, 0));
            checkedWorkLayer = null;
            ResetButtonStatus();
            NotifyAboutChanges();
        } // ---private void workRastersClearAll_Button_Click(object sender, EventArgs e)

        private void workRastersResetAll_Button_Click(object sender, EventArgs e)
        {
            this.workLayers.WorkLayers.Clear();
            for (int i = 0; i <= this.workLayers.BaseLayers.Count - 1; i++)
            {
                workLayers.Add(this.workLayers.BaseLayers[i], -1);
            }
            FillTableLayoutPanel0_By_WorkLayers(new Point(0, 0));
            checkedWorkLayer = null;
            ResetButtonStatus();
            NotifyAboutChanges();
        }//---private void workRastersResetAll_Button_Click(object sender, EventArgs e)

        private void workRastersDelete_Button_Click(object sender, EventArgs e)
        {
            // удалить отображаемый слой
            var l = FindworkLayerIndx(checkedWorkLayer);
            if (l<0)
            {
                return;
            }
            this.workLayers.WorkLayers.RemoveAt(l);
            var v = this.TableLayoutPanel0.AutoScrollPosition;
            FillTableLayoutPanel0_By_WorkLayers(v);
            checkedWorkLayer = null;
            ResetButtonStatus();
            NotifyAboutChanges();
        }//---private void workRastersDelete_Button_Click(object sender, EventArgs e)

        private void baseRastersTreeOpenCloseMode_Button_Click(object sender, EventArgs e)
        {
            this.ViewBaseRasters = !this.ViewBaseRasters;
            OnChangeViewBaseRasters();
            ResetButtonStatus();
        }//---private void baseRastersTreeOpenCloseMode_Button_Click(object sender, EventArgs e)

        private void TableLayoutPanel0_Click(object sender, EventArgs e)
        {
            if (ViewBaseRasters && (workLayers.WorkLayers.Count == 0))
            {
                var elements = baseElsForCopy();
                if (elements == null)
                {
                    return;
                }//---if (elements == null)
                int l = 0;
                this.workLayers.WorkLayers.InsertRange(l, elements);
                var v = this.TableLayoutPanel0.AutoScrollPosition;
                FillTableLayoutPanel0_By_WorkLayers(v);
                ClearTreeChecks();
                NotifyAboutChanges();
            }//---if (ViewBaseRasters && (workLayers.WorkLayers.Count == 0))
        }//---private void TableLayoutPanel0_Click(object sender, EventArgs e)

        private void VisButton_Click(object sender, EventArgs e)
        {
            var btnI = (VisibleButton)sender;

            btnI.workLayer.Show = !btnI.workLayer.Show;
            btnI.ViewStatus();
            NotifyAboutChanges();
        }//--- private void VisButton_Click(object sender, EventArgs e)

        private void TranparencyScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            var tsbI = (MyHScrollBar)sender;

            tsbI.workLayer.Transparency = (float)(tsbI.Value / 10.0);
            NotifyAboutChanges();
        }//--- private void TranparencyScrollBar_Scroll(object sender, ScrollEventArgs e)

        private void MyTextBox_Click(object sender, EventArgs e)
        {
            workTableRow tableRow;
            var txtbxI = (MyTextBox)sender;
            tableRow = txtbxI.myRow;
            workRasterDef workLayer = tableRow.workLayer;
            if (ViewBaseRasters)
            {
                var elements = baseElsForCopy();
                if (elements == null) {
                    return;
                }//---if (elements == null) {
                int l = FindworkLayerIndx(workLayer);
                this.workLayers.WorkLayers.InsertRange(l, elements);
                var v = this.TableLayoutPanel0.AutoScrollPosition;
                FillTableLayoutPanel0_By_WorkLayers(v);
                ClearTreeChecks();
                NotifyAboutChanges();
            }
            else if (checkedWorkLayer == null) // отмечен
            {
                txtbxI.BackColor = Color.FromKnownColor(KnownColor.Aqua);
                checkedWorkLayer = workLayer;
                ResetButtonStatus();
            }
            else if (checkedWorkLayer != workLayer) // перенос
            {
                var lChecked = FindworkLayerIndx(checkedWorkLayer);
                var lThis = FindworkLayerIndx(workLayer);
                var elem = this.workLayers.WorkLayers[lChecked];
                this.workLayers.WorkLayers.RemoveAt(lChecked);
                // если вставка перед, то lThis не изменяется !!!
                this.workLayers.WorkLayers.Insert(lThis, elem); 

                var v = this.TableLayoutPanel0.AutoScrollPosition;
                FillTableLayoutPanel0_By_WorkLayers(v);
                checkedWorkLayer = null;
                ResetButtonStatus();
                NotifyAboutChanges();
            }//---else if (checkedWorkLayer != workLayer)
            else
            {
                txtbxI.BackColor = this.workRasters_Panel.BackColor;
                checkedWorkLayer = null;
                ResetButtonStatus();
            }
        }//---private void MyTextBox_Click(object sender, EventArgs e)


        private class workTableRow : TableLayoutPanel
        {
            private const string fontName = "Arial";
            private const float emSize = 8.25f;
            private const int buttonH = 20;
            private const int scrollBarH = 17;
            private const int txtWplus = 10;
            public workRasterDef workLayer;
            public VisibleButton ShowButton;
            public MyHScrollBar TranparencyScrollBar;
            public MyTextBox Layer_Name_TextBox;

            public workTableRow(workRasterDef layer, Graphics g, float Scale, int scrollBarW)
            {
                this.workLayer = layer;
                this.RowCount = 1;
                this.ColumnCount = 3;
                this.ColumnStyles.Add(new ColumnStyle());
                this.ColumnStyles[0].SizeType = SizeType.AutoSize;
                this.ColumnStyles.Add(new ColumnStyle());
                this.ColumnStyles[1].SizeType = SizeType.AutoSize;
                this.ColumnStyles.Add(new ColumnStyle());
                this.ColumnStyles[2].SizeType = SizeType.AutoSize;
                this.RowStyles.Add(new RowStyle());
                this.RowStyles[0].SizeType = SizeType.AutoSize;

                ShowButton = new VisibleButton(workLayer);
                ShowButton.Size = new Size((int)Math.Round(20 * Scale), (int)Math.Round(buttonH * Scale));
                ShowButton.Text = "";
                this.Controls.Add(ShowButton, 0, 0);

                TranparencyScrollBar = new MyHScrollBar(workLayer);
                TranparencyScrollBar.Size = new Size(scrollBarW, (int)Math.Round(scrollBarH * Scale));
                TranparencyScrollBar.Minimum = 0;
                TranparencyScrollBar.Maximum = txtWplus;
                TranparencyScrollBar.SmallChange = 1;
                TranparencyScrollBar.LargeChange = 1;
                TranparencyScrollBar.Value = (int)Math.Round(layer.Transparency * 10);
                this.Controls.Add(TranparencyScrollBar, 1, 0);

                Layer_Name_TextBox = new MyTextBox(this);
                Layer_Name_TextBox.Font = new Font(fontName, emSize * Scale, FontStyle.Regular, GraphicsUnit.Point);
                var txt = workLayer.BaseElRef.Name;
                var size = TextSize(txt, Layer_Name_TextBox.Font, g);

                Layer_Name_TextBox.Size = new Size((int)Math.Round(size.Width + txtWplus), (int)Math.Round(size.Height));
                Layer_Name_TextBox.Text = txt;
                Layer_Name_TextBox.ReadOnly = true;
                Layer_Name_TextBox.BorderStyle = BorderStyle.None;
                this.Controls.Add(Layer_Name_TextBox, 2, 0);

                var w = ShowButton.Size.Width + TranparencyScrollBar.Size.Width + Layer_Name_TextBox.Size.Width;
                var h = Math.Max(Math.Max(ShowButton.Size.Height, TranparencyScrollBar.Size.Height), Layer_Name_TextBox.Size.Height) + 2;
                this.Size = new Size(w, h);
            }//---public workTableRow(workRasterDef layer, Graphics g, float Scale, int scrollBarW)

            System.Drawing.RectangleF TextSize(string txt, Font font, Graphics g)
            {
                g.PageUnit = GraphicsUnit.Pixel;

                var size = g.MeasureString(txt, font);
                var layoutRect = new RectangleF(0f, 0f, size.Width, size.Height);

                CharacterRange[] chRange = { new CharacterRange(0, txt.Length) };
                var strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.SetMeasurableCharacterRanges(chRange);

                var buttonRegion = g.MeasureCharacterRanges(txt, font, layoutRect, strFormat);
                return buttonRegion[0].GetBounds(g);
            }//---private RectangleF TextSize(string txt, Font font, Graphics g)
        }//---class workTableRow

        private class VisibleButton : Button
        {
            public workRasterDef workLayer;
            public VisibleButton(workRasterDef layer)
            {
                workLayer = layer;
                ViewStatus();
            }//--- public VisibleButton(workRasterDef layer)
            public void ViewStatus()
            {
                if (workLayer.Show)
                {
                    this.BackColor = Color.LightGreen;
                }
                else
                {
                    this.BackColor = Color.Red;
                }
            }//--- public void ViewStatus()
        }//---class VisibleButton
        private class MyHScrollBar : HScrollBar
        {
            public workRasterDef workLayer;
            public MyHScrollBar(workRasterDef layer)
            {
                workLayer = layer;
            }
        }//---MyHScrollBar
        private class MyTextBox : TextBox
        {
            public workTableRow myRow;
            public MyTextBox(workTableRow row)
            {
                myRow = row;
            }//--- public MyTextBox(workTableRow row)
        }//---class MyTextBox
    }// class LayersCntrl
}//---namespace SherpaProject
