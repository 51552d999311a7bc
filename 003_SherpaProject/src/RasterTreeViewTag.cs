using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace SherpaProject
{
    class RasterTreeViewTag
    {
        public enum TagType { Root, Group, Layer }
        private RasterDef myRasterDef;
        private SherpaClass myProject;

        public RasterTreeViewTag(RasterDef _myRasterDef, SherpaClass _myProject)
        {
            myRasterDef = _myRasterDef;
            myProject = _myProject;
        }

        public RasterDef RasterDef
        {
            get
            {
                return myRasterDef;
            }
        }

        public List<RasterDef> ProjectRasters
        {
            get
            {
                return myProject.layers;
            }
        }

        public TagType Type()
        {
            return Type(myRasterDef);
        }

        public RasterGroup ParentGroup()
        {
            return ParentGroup(ProjectRasters, this.RasterDef);
        }

        public Int32 iParentGroup()
        {
            return iParentGroup(ProjectRasters, this.RasterDef);
        }
        public void MyIndex(ref Int32 iGroup, ref Int32 iLayer)
        {
            MyIndex(ref iGroup, ref iLayer, ProjectRasters, myRasterDef);
        }

        public RasterDef Ungroup()
        {
            if (this.Type() == TagType.Group)
            {
                Int32 iGroup = -1, iEl = -1;
                this.MyIndex(ref iGroup, ref iEl);
                RasterGroup myGroup = (RasterGroup)this.RasterDef;
                RasterDef El = null;

                for (Int32 iLayer = 0, loopTo = myGroup.Layers.Count - 1; iLayer <= loopTo; iLayer++)
                {
                    ProjectRasters.Insert(iGroup + iLayer + 1, myGroup.Layers[iLayer]);
                    if (iLayer == myGroup.Layers.Count - 1)
                        El = myGroup.Layers[iLayer];
                }
                deleteGroup(iGroup, false);
                return El;
            }
            return null;
        }

        public void CreateNewGroup(RasterGroup newGroup)
        {
            Int32 iGroup = -1, iLayer = -1;
            this.MyIndex(ref iGroup, ref iLayer);

            Int32 iIns = -1;
            switch (this.Type())
            {
                case TagType.Root:
                    iIns = ProjectRasters.Count;
                    break;
                case TagType.Group:
                    iIns = iGroup;
                    break;
                case TagType.Layer:
                    iIns = iLayer;
                    break;
            }
            ProjectRasters.Insert(iIns, newGroup);
        }

        public void Move(RasterDef MovedEl, bool FlagInsideGroup)
        {
            RasterTreeViewTag.Delete(MovedEl, myProject, false, false);
            this.Add(MovedEl, FlagInsideGroup);
        }

        public void Add(RasterDef NewEl, bool FlagInsideGroup)
        {
            Add(NewEl, myRasterDef, myProject, FlagInsideGroup);
        }

        public void Delete(bool FlagDeactivate = true, bool FlagClearGroup = true)
        {
            Delete(myRasterDef, myProject, FlagDeactivate, FlagClearGroup);
        }
        public void deleteGroup(Int32 iGroup, bool FlagDeactivate = true, bool FlagClearGroup = true)
        {
            deleteGroup(iGroup, myProject, FlagDeactivate, FlagClearGroup);
        }

        public void deleteLayer(Int32 iGroup, Int32 iLayer, bool FlagDeactivate = true)
        {
            deleteLayer(iGroup, iLayer, myProject, FlagDeactivate);
        }

        public bool isNullGroup()
        {
            RasterTreeViewTag.TagType type = Type();
            if (type == RasterTreeViewTag.TagType.Group)
            {
                RasterGroup g = (RasterGroup)myRasterDef;
                if (g.Layers == null || g.Layers.Count == 0)
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        public static TagType Type(RasterDef _myRasterDef)
        {
            if (_myRasterDef == null)
                return TagType.Root;
            if (_myRasterDef is RasterGroup)
                return TagType.Group;
            else
                return TagType.Layer;
        }

        public static RasterGroup ParentGroup(List<RasterDef> _ProjectRasters, RasterDef _myRasterDef)
        {
            if (Type(_myRasterDef) == TagType.Root | Type(_myRasterDef) == TagType.Group)
                return null;
            foreach (RasterDef g in _ProjectRasters)
            {
                if (g is RasterGroup)
                {
                    RasterGroup rg = (RasterGroup)g;
                    foreach (RasterLayer rp in rg.Layers)
                    {
                        if (rp == _myRasterDef)
                            return (RasterGroup)g;
                    }
                }
            }
            return null;
        }

        public static Int32 iParentGroup(List<RasterDef> _ProjectRasters, RasterDef _myRasterDef)
        {
            RasterGroup ParentGroup = RasterTreeViewTag.ParentGroup(_ProjectRasters, _myRasterDef);
            if (ParentGroup == null)
                return -1;
            for (Int32 iRaster = 0, loopTo = _ProjectRasters.Count - 1; iRaster <= loopTo; iRaster++)
            {
                if (_ProjectRasters[iRaster] == ParentGroup)
                    return iRaster;
            }
            return -1;
        }
        public static void MyIndex(ref Int32 iGroup, ref Int32 iLayer, List<RasterDef> _ProjectRasters, RasterDef _myRasterDef)
        {
            iGroup = -1;
            iLayer = -1;
            switch (Type(_myRasterDef))
            {
                case TagType.Root:
                    break;
                case TagType.Group:
                    {
                        for (Int32 iRaster = 0, loopTo = _ProjectRasters.Count - 1; iRaster <= loopTo; iRaster++)
                        {
                            if (_ProjectRasters[iRaster] == _myRasterDef)
                            {
                                iGroup = iRaster;
                                break;
                            }
                        }
                        break;
                    }

                default:
                    {
                        iGroup = iParentGroup(_ProjectRasters, _myRasterDef);
                        if (iGroup < 0)
                        {
                            for (Int32 iRaster = 0, loopTo1 = _ProjectRasters.Count - 1; iRaster <= loopTo1; iRaster++)
                            {
                                if (_ProjectRasters[iRaster] == _myRasterDef)
                                {
                                    iLayer = iRaster;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            RasterGroup ParentGroup = (RasterGroup)_ProjectRasters[iGroup];
                            for (Int32 iRP = 0, loopTo2 = ParentGroup.Layers.Count - 1; iRP <= loopTo2; iRP++)
                            {
                                if (ParentGroup.Layers[iRP] == _myRasterDef)
                                {
                                    iLayer = iRP;
                                    break;
                                }
                            }
                        }
                        break;
                    }
            }
        }
        public static void Add(RasterDef NewEl, RasterDef _myRasterDef, SherpaClass _myProject, bool FlagInsideGroup)
        {
            Int32 iGroup = -1, iLayer = -1;
            RasterTreeViewTag.MyIndex(ref iGroup, ref iLayer, _myProject.layers, _myRasterDef);
            TagType type = RasterTreeViewTag.Type(_myRasterDef);
            switch (type)
            {
                case TagType.Root:
                    {
                        _myProject.layers.Insert(_myProject.layers.Count, NewEl);
                        break;
                    }

                case TagType.Group:
                    {
                        if (FlagInsideGroup == false)
                        {
                            _myProject.layers.Insert(iGroup, NewEl);
                        }
                        else
                        {
                            RasterGroup myGroup = (RasterGroup)_myProject.layers[iGroup];
                            myGroup.Layers.Insert(myGroup.Layers.Count, (RasterLayer)NewEl);
                        }
                        break;
                    }

                default:
                    {
                        if (iGroup < 0)
                            _myProject.layers.Insert(iLayer, NewEl);
                        else
                        {
                            RasterGroup myGroup = (RasterGroup)_myProject.layers[iGroup];
                            myGroup.Layers.Insert(iLayer, (RasterLayer)NewEl);
                        }
                        break;
                    }
            }
        }
        public static void Delete(RasterDef _myRasterDef, SherpaClass _myProject, bool FlagDeactivate = true, bool FlagClearGroup = true)
        {
            Int32 iGroup = -1, iLayer = -1;
            MyIndex(ref iGroup, ref iLayer, _myProject.layers, _myRasterDef);
            switch (Type(_myRasterDef))

            {
                case TagType.Root:
                    {
                        for (Int32 iRaster = _myProject.layers.Count - 1; iRaster >= 0; iRaster -= 1)
                        {
                            if (_myProject.layers[iRaster] is RasterGroup)
                                deleteGroup(iRaster, _myProject, FlagDeactivate, true);
                            else
                                deleteLayer(-1, iRaster, _myProject, FlagDeactivate);
                        }

                        break;
                    }

                case TagType.Group:
                    {
                        deleteGroup(iGroup, _myProject, FlagDeactivate, FlagClearGroup);
                        break;
                    }

                case TagType.Layer:
                    {
                        deleteLayer(iGroup, iLayer, _myProject, FlagDeactivate);
                        break;
                    }
            }
        }

        public static void deleteGroup(Int32 iGroup, SherpaClass _myProject, bool FlagDeactivate = true, bool FlagClearGroup = true)
        {
            if (FlagClearGroup)
            {
                RasterGroup myGroup = (RasterGroup)_myProject.layers[iGroup];
                for (Int32 iLayer = myGroup.Layers.Count - 1; iLayer >= 0; iLayer -= 1)
                {
                    deleteLayer(iGroup, iLayer, _myProject, FlagDeactivate);
                }
            }
            _myProject.layers.RemoveAt(iGroup);
        }

        public static void deleteLayer(Int32 iGroup, Int32 iLayer, SherpaClass _myProject, bool FlagDeactivate = true)
        {
            RasterLayer rp;
            List<RasterDef> ll = _myProject.layers;
            if (iGroup < 0)
            {
                rp = (RasterLayer)ll[iLayer];
                ll.RemoveAt(iLayer);
            }
            else
            {
                RasterGroup myGroup = (RasterGroup)ll[iGroup];
                rp = myGroup.Layers[iLayer];
                myGroup.Layers.RemoveAt(iLayer);
            }

            if (FlagDeactivate)
            {
                rp.Img.Close();
                rp.Img = null;
                File.Delete(_myProject.ProjectFolder + @"\Rasters\" + rp.FileRelPath);
            }
        }

        public static bool isChangedNameCorrect(string newName, List<RasterDef> _ProjectRasters, RasterDef _myRasterDef = null)
        {
            foreach (RasterDef g in _ProjectRasters)
            {
                if (Strings.Trim(g.Name) == Strings.Trim(newName) && _myRasterDef != g)
                    return false;
                else if (g is RasterGroup)
                {
                    RasterGroup rg = (RasterGroup)g;
                    foreach (RasterLayer rp in rg.Layers)
                    {
                        if (Strings.Trim(rp.Name) == Strings.Trim(newName) && _myRasterDef != rp)
                            return false;
                    }
                }
            }
            return true;
        }

        public static bool isChangedFileNameCorrect(string newFileName, List<RasterDef> _ProjectRasters, RasterDef _myRasterDef = null)
        {
            foreach (RasterDef g in _ProjectRasters)
            {
                if (g is RasterGroup)
                {
                    RasterGroup rg = (RasterGroup)g;
                    foreach (RasterLayer rp in rg.Layers)
                    {
                        if (Strings.Trim(rp.FileRelPath).ToUpper() == Strings.Trim(newFileName).ToUpper() && _myRasterDef != rp)
                            return false;
                    }
                }
                else
                {
                    RasterLayer rp = (RasterLayer)g;
                    if (Strings.Trim(rp.FileRelPath).ToUpper() == Strings.Trim(newFileName).ToUpper() && _myRasterDef != rp)
                        return false;
                }
            }
            return true;
        }

        public static void CreateRastersTree(SherpaClass myProject, TreeView myTreeView, RasterTreeViewTag selectedRaster, RasterTreeViewTag checkedRaster,
                                                List<RasterGroup> expandedGroups)
        {
            myTreeView.BeginUpdate();
            myTreeView.HideSelection = false;
            myTreeView.LabelEdit = false;
            myTreeView.CheckBoxes = true;
            myTreeView.Nodes.Clear();
            TreeNode RootNode = new TreeNode("Растровые слои навигационной основы");
            RootNode.Tag = new RasterTreeViewTag(null, myProject);
            RootNode.ImageIndex = 3;
            RootNode.ForeColor = Color.Brown;
            RootNode.SelectedImageIndex = 3;
            myTreeView.Nodes.Add(RootNode);
            TreeNode selectedNode = null;
            for (int iEl = myProject.layers.Count - 1; iEl >= 0; iEl -= 1)
            {
                TreeNode NewNode = new TreeNode(myProject.layers[iEl].Name);
                NewNode.Tag = new RasterTreeViewTag(myProject.layers[iEl], myProject);
                RootNode.Nodes.Add(NewNode);
                if (selectedRaster != null && myProject.layers[iEl] == selectedRaster.RasterDef)
                {
                    selectedNode = NewNode;
                }
                if (checkedRaster != null && myProject.layers[iEl] == checkedRaster.RasterDef)
                {
                    NewNode.Checked = true;
                }
                if (myProject.layers[iEl] is RasterLayer)
                {
                    NewNode.ImageIndex = 3;
                    NewNode.SelectedImageIndex = 3;
                    NewNode.BackColor = Color.LightYellow;
                }
                else
                {
                    NewNode.ImageIndex = 0;
                    NewNode.SelectedImageIndex = 0;
                    RasterGroup myGroup = (RasterGroup)myProject.layers[iEl];
                    {
                        for (Int32 iRaster = myGroup.Layers.Count - 1; iRaster >= 0; iRaster -= 1)
                        {
                            TreeNode NewRaster = new TreeNode(myGroup.Layers[iRaster].Name);
                            NewRaster.Tag = new RasterTreeViewTag(myGroup.Layers[iRaster], myProject);
                            NewRaster.ImageIndex = 3;
                            NewRaster.SelectedImageIndex = 3;
                            NewRaster.BackColor = Color.LightYellow;
                            NewNode.Nodes.Add(NewRaster);
                            if (selectedRaster != null && myGroup.Layers[iRaster] == selectedRaster.RasterDef)
                            {
                                selectedNode = NewRaster;
                            }
                            if (checkedRaster != null && myGroup.Layers[iRaster] == checkedRaster.RasterDef)
                            {
                                NewRaster.Checked = true;
                            }
                        }
                        if (expandedGroups.Contains(myGroup))
                            NewNode.Expand();
                    }
                }
            }
            RootNode.Expand();
            if (selectedNode != null)
            {
                myTreeView.SelectedNode = selectedNode;
                myTreeView.SelectedNode.EnsureVisible();
            }
            myTreeView.EndUpdate();
            myTreeView.Select();
        }

        public static string CanMoved(RasterTreeViewTag selectedRasterDef, RasterTreeViewTag checkedRasterDef,
                                        List<RasterGroup> expandedGroups, bool FlagMoveInsideNullGroup = false)
        {
            if (selectedRasterDef == null)
                return "Не задан текущий элемент в дереве навигационной основы";
            if (selectedRasterDef.Type() == RasterTreeViewTag.TagType.Root)
                return "В качестве текущего элемента задан корневой элемент дерева навигационной основы";
            if (checkedRasterDef == null)
                return "Не помечен элемент в дереве навигационной основы";
            Int32 iGroup = -1, iLayer = -1;
            Int32 ichGroup = -1, ichLayer = -1;
            selectedRasterDef.MyIndex(ref iGroup, ref iLayer);
            checkedRasterDef.MyIndex(ref ichGroup, ref ichLayer);
            string emptyResult = "Задано пустое перемещение элемента";
            if (iGroup == ichGroup && iLayer == ichLayer)
                return emptyResult;
            switch (selectedRasterDef.Type())
            {
                case TagType.Layer:
                    switch (checkedRasterDef.Type())
                    {
                        case TagType.Layer:
                            if (iGroup == ichGroup && iLayer == ichLayer - 1)
                                return emptyResult;
                            break;
                        case TagType.Group:
                            RasterGroup myGroup = (RasterGroup)checkedRasterDef.RasterDef;
                            if (expandedGroups.Contains((RasterGroup)checkedRasterDef.RasterDef) |
                                (FlagMoveInsideNullGroup && checkedRasterDef.isNullGroup()))
                            {
                                if (iGroup == ichGroup && iLayer == myGroup.Layers.Count - 1)
                                    return emptyResult;
                            }
                            else if (iGroup < 0 && iLayer == ichGroup - 1)
                                return emptyResult;
                            break;
                        case TagType.Root:
                            if (iGroup < 0 && iLayer == selectedRasterDef.myProject.layers.Count - 1)
                                return emptyResult;
                            break;
                    }
                    break;
                case TagType.Group:
                    {
                        switch (checkedRasterDef.Type())
                        {
                            case TagType.Layer:
                                if (ichGroup < 0 && iGroup == ichLayer - 1)
                                    return emptyResult;
                                else if (ichGroup >= 0)
                                    return "Группу нельзя переместить внутрь группы";
                                break;
                            case TagType.Group:
                                if (iGroup == ichGroup - 1)
                                    return emptyResult;
                                break;
                            case TagType.Root:
                                if (iGroup == selectedRasterDef.myProject.layers.Count - 1)
                                    return emptyResult;
                                break;
                        }
                        break;
                    }
            }
            return "";
        }
    }


}
