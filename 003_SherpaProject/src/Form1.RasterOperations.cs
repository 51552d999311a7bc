using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace SherpaProject
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void RasterOperationDoButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (!TestTreeViewStatus(fRasterOperation, selectedRasterDef, checkedRasterDef, expandedGroups, out bool FlagInGroup))
                    return;
                switch (fRasterOperation)
                {
                    case RasterOperation.None:
                        {
                            Interaction.MsgBox("Не задана операция с растрами", MsgBoxStyle.Exclamation);
                            return;
                        }

                    case RasterOperation.Preview:
                        {
                            return;
                        }

                    case RasterOperation.Edit:
                        {
                            // in outer subroutiones user cannot selecting root-tag 
                            if (selectedRasterDef == null || selectedRasterDef.RasterDef == null)
                            {
                                Interaction.MsgBox("А сюда мы не должны попадать никогда!", MsgBoxStyle.Critical);
                                return;
                            }

                            bool NotModify = (Strings.Trim(this.RasterDefEditNameTextBox.Text) == Strings.Trim(this.RasterDefNameTextBox.Text)) && (this.RasterDefEditShowCheckBox.Checked == this.RasterDefShowCheckBox.Checked) && (Strings.Trim(RasterDefEditTrasparentTextBox.Text) == Strings.Trim(RasterDefTrasparentTextBox.Text)) && (Strings.Trim(RasterDefEditCommentTextBox.Text) == Strings.Trim(RasterDefCommentTextBox.Text));
                            if (selectedRasterDef.Type() == RasterTreeViewTag.TagType.Layer)
                                NotModify = NotModify && (Strings.Trim(RasterDefEditFileTextBox.Text).ToUpper() == Strings.Trim(RasterDefFileTextBox.Text).ToUpper());
                            if (NotModify)
                            {
                                Interaction.MsgBox("Не обнаружено изменений свойств элемента навигационной основы" + Constants.vbCrLf + "операция не выполнена", MsgBoxStyle.Exclamation);
                                return;
                            }

                            RasterDef RasterDef_0 = selectedRasterDef.RasterDef;
                            RasterLayer RasterLayer_0 = null;
                            RasterGroup RasterGroup_0 = null;
                            if (selectedRasterDef.Type() == RasterTreeViewTag.TagType.Layer)
                            {
                                RasterLayer_0 = (RasterLayer)RasterDef_0;
                            }

                            else if (selectedRasterDef.Type() == RasterTreeViewTag.TagType.Group)
                            {
                                RasterGroup_0 = (RasterGroup)RasterDef_0;
                            }

                            string outName = "";
                            float outTransparency = 0.0f;
                            bool outShow = false;
                            string outFile = "";
                            bool ReplaceFileFlag = false;
                            outName = RasterDef_0.Name;
                            outTransparency = RasterDef_0.Transparency;
                            outShow = RasterDef_0.Show;
                            if (RasterLayer_0 != null)
                                outFile = RasterLayer_0.FileRelPath;
                            if (Strings.Trim(RasterDefEditNameTextBox.Text) != Strings.Trim(RasterDefNameTextBox.Text))
                            {
                                outName = TestRasterElementNameValue(RasterDefEditNameTextBox.Text);
                                if (string.Compare(outName, "") == 0)
                                    return;
                            }

                            if (Strings.Trim(RasterDefEditTrasparentTextBox.Text) != Strings.Trim(RasterDefTrasparentTextBox.Text))
                            {
                                outTransparency = TestTranparentionValue(RasterDefEditTrasparentTextBox.Text);
                                if (outTransparency < 0)
                                    return;
                            }

                            outShow = RasterDefEditShowCheckBox.Checked;
                            if (RasterLayer_0 != null)
                            {
                                if (Strings.Trim(RasterDefEditFileTextBox.Text).ToUpper() == Strings.Trim(RasterDefFileTextBox.Text).ToUpper())
                                    ReplaceFileFlag = false;
                                else
                                {
                                    ReplaceFileFlag = true;
                                    // define new fine id
                                    outFile = TestRasterElementFileValue(RasterDefEditFileTextBox.Text);
                                    if (string.Compare(outFile, "") == 0)
                                        return;
                                }
                            }

                            string outComment = Strings.Trim(RasterDefEditCommentTextBox.Text);

                            if (RasterLayer_0 != null)
                            {
                                if (ReplaceFileFlag)
                                {
                                    RasterLayer_0.Img.Close();
                                    string PathToRasterFolder = MyProject.ProjectFolder + @"\Rasters";
                                    string newRastFile = outFile + ".tlbmp";
                                    string newRastPath = PathToRasterFolder + @"\" + newRastFile;
                                    if (System.IO.File.Exists(newRastPath))
                                        System.IO.File.Delete(newRastPath);
                                    string oldRastPath = PathToRasterFolder + @"\" + RasterLayer_0.FileRelPath;
                                    System.IO.File.Move(oldRastPath, newRastPath);
                                    RasterLayer_0.FileRelPath = newRastFile;
                                    RasterLayer_0.Img.OpenForRead(newRastPath);
                                }
                            }

                            RasterDef_0.Name = outName;
                            RasterDef_0.Transparency = outTransparency;
                            RasterDef_0.Show = outShow;
                            RasterDef_0.Comment = outComment;
                            RasterTreeViewTag.CreateRastersTree(MyProject, RastersTreeView, selectedRasterDef, checkedRasterDef, expandedGroups);
                            break;
                        }

                    case RasterOperation.Delete:
                        {
                            int ii;
                            string txt = "";
                            switch (selectedRasterDef.Type())
                            {
                                case RasterTreeViewTag.TagType.Root:
                                    {
                                        txt = "ВСЮ навигационную основу";
                                        break;
                                    }

                                case RasterTreeViewTag.TagType.Group:
                                    {
                                        txt = "выделенную группу слоев навигационной основы";
                                        break;
                                    }

                                case RasterTreeViewTag.TagType.Layer:
                                    {
                                        txt = "выделенный слой навигационной основы";
                                        break;
                                    }
                            }

                            ii = (int)System.Windows.Forms.MessageBox.Show("Вы уверены?", "Удалить " + txt, System.Windows.Forms.MessageBoxButtons.YesNo);
                            if (System.Convert.ToBoolean(ii - (int)System.Windows.Forms.DialogResult.Yes))
                                return;

                            selectedRasterDef.Delete(true, true);
                            MyProject.workLayers.SyncWithBaseLayers();
                            if (selectedRasterDef.RasterDef == null)
                            {
                                expandedGroups.Clear();
                                if (checkedRasterDef != null && checkedRasterDef.RasterDef != null)
                                    checkedRasterDef = null;
                            }
                            else
                            {
                                for (ii = checked(expandedGroups.Count - 1); ii >= 0; ii = checked(ii + -1))
                                {
                                    if (!MyProject.layers.Contains(expandedGroups[ii]))
                                        expandedGroups.RemoveAt(ii);
                                }

                                if (checkedRasterDef != null)
                                {
                                    if (checkedRasterDef.RasterDef != null)
                                    {
                                        bool contains = false;
                                        foreach (var rElem in MyProject.layers)
                                        {
                                            if (rElem == checkedRasterDef.RasterDef)
                                            {
                                                contains = true;
                                                break;
                                            }

                                            if (rElem is RasterGroup rg)
                                            {
                                                foreach (var rLay in rg.Layers)
                                                {
                                                    if (rLay == checkedRasterDef.RasterDef)
                                                    {
                                                        contains = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (contains)
                                                break;
                                        }

                                        if (!contains)
                                            checkedRasterDef = null;
                                    }
                                }
                            }

                            selectedRasterDef = null;
                            RasterTreeViewTag.CreateRastersTree(MyProject, RastersTreeView, selectedRasterDef, checkedRasterDef, expandedGroups);
                            break;
                        }

                    case RasterOperation.Move:
                        {
                            checkedRasterDef.Move(selectedRasterDef.RasterDef, FlagInGroup);
                            MyProject.workLayers.SyncWithBaseLayers();
                            RasterTreeViewTag.CreateRastersTree(MyProject, RastersTreeView, selectedRasterDef, checkedRasterDef, expandedGroups);
                            break;
                        }

                    case RasterOperation.CreateGroup:
                        {
                            float Transparency = TestTranparentionValue(RasterDefEditTrasparentTextBox.Text);
                            if (Transparency < 0)
                                return;
                            string Name = TestRasterElementNameValue(RasterDefEditNameTextBox.Text);
                            if (string.Compare(Name, "") == 0)
                                return;
                            string Comment = Strings.Trim(RasterDefEditCommentTextBox.Text);
                            var nfGroup = new RasterGroup(Name, Transparency, RasterDefEditShowCheckBox.Checked, Comment);
                            checkedRasterDef.CreateNewGroup(nfGroup);
                            selectedRasterDef = new RasterTreeViewTag(nfGroup, MyProject);
                            RasterTreeViewTag.CreateRastersTree(MyProject, RastersTreeView, selectedRasterDef, checkedRasterDef, expandedGroups);
                            break;
                        }

                    case RasterOperation.Ungroup:
                        {
                            RasterDef rasterDef_0 = selectedRasterDef.Ungroup();
                            MyProject.workLayers.SyncWithBaseLayers();
                            if (checkedRasterDef != null)
                                if (checkedRasterDef.RasterDef == selectedRasterDef.RasterDef)
                                    checkedRasterDef = null;
                            if (rasterDef_0 == null)
                                selectedRasterDef = null;
                            else
                                selectedRasterDef = new RasterTreeViewTag(rasterDef_0, MyProject);
                            RasterTreeViewTag.CreateRastersTree(MyProject, RastersTreeView, selectedRasterDef, checkedRasterDef, expandedGroups);
                            break;
                        }

                    case RasterOperation.Import:
                        {
                            int col;
                            int row;
                            int BlockSize;

                            var NewRasterLayer = CreateNewLayerDefByEditPanel();
                            if (NewRasterLayer == null)
                                return;
                            bool ExternalPriorityFlag = ExternalPriorityCheckBox.Checked;
                            string ErrMsg = "";
                            string NewRasterPath = Strings.Trim(NewRasterImportPathTextBox.Text);
                            string newNewRasterLayerPath_tlbmp = MyProject.ProjectFolder + @"\Rasters\" + NewRasterLayer.FileRelPath;
                            if (string.Compare(NewRasterPath, "") == 0)
                            {
                                Interaction.MsgBox("Не задано пути к импортируемому растру", MsgBoxStyle.Exclamation);
                                return;
                            }

                            if (string.Compare(TmpFolder, "") == 0 || !Directory.Exists(TmpFolder))
                            {
                                Interaction.MsgBox("Не задан корректный путь к папке для временных файлов", MsgBoxStyle.Exclamation);
                                return;
                            }

                            Wait.WaitStart();
                            var ExtentRect = MyProject.workGeographExtent;
                            var src = new Tiff2MyClass();
                            ErrMsg = src.Open(NewRasterPath, MyProject.CoordDef.PRJ.WKTString, TmpFolder + @"\", ExternalPriorityFlag, ExtentRect, MyProject.CoordDef.PRJ.ProjectionCentralMeridian, 15d, 15d);
                            if (string.Compare(ErrMsg, "") == 0)
                            {
                                BlockSize = 256;
                                col = 256;
                                row = 20;
                                int MaxPixels = 40;
                                var SubPixelArr = new List<int>();
                                int kk = 2;
                                while (true)
                                {
                                    if ((double)src.width0 / kk < MaxPixels)
                                        break;
                                    if ((double)src.height0 / kk < MaxPixels)
                                        break;
                                    SubPixelArr.Add(kk);
                                    kk = checked(kk * 2);
                                }

                                ErrMsg = WriteVariants(src, newNewRasterLayerPath_tlbmp, BlockSize, col, row, SubPixelArr);
                            }

                            src.Close();
                            src = null;
                            Wait.WaitFinish();
                            if (string.Compare(ErrMsg, "") != 0)
                            {
                                Interaction.MsgBox(ErrMsg, MsgBoxStyle.Exclamation);
                                return;
                            }

                            var tmpImg = new TiledImageClass();
                            ErrMsg = tmpImg.OpenForRead(newNewRasterLayerPath_tlbmp);
                            if (string.Compare(ErrMsg, "") == 0)
                                NewRasterLayer.Img = tmpImg;
                            else
                            {
                                Interaction.MsgBox(ErrMsg, MsgBoxStyle.Exclamation);
                                return;
                            }

                            RasterTreeViewTag.Add(NewRasterLayer, checkedRasterDef.RasterDef, MyProject, FlagInGroup);
                            selectedRasterDef = new RasterTreeViewTag(NewRasterLayer, MyProject);
                            RasterTreeViewTag.CreateRastersTree(MyProject, RastersTreeView, selectedRasterDef, checkedRasterDef, expandedGroups);
                            break;
                        }

                    case RasterOperation.Copy:
                        {
                            long RasterFileLength;
                            bool ErrFlag;
                            string oldRastPath;
                            long FreeSpace;
                            string ErrMsg;
                            var NewRasterLayer = CreateNewLayerDefByEditPanel();
                            if (NewRasterLayer == null)
                                return;
                            if (string.Compare(ExProject.ProjectFolder, "") == 0)
                            {
                                Interaction.MsgBox("Не определен проект для копирования", MsgBoxStyle.Exclamation);
                                return;
                            }

                            var ExRasterLayer = FindProject2RasterLayers_Layer();
                            if (ExRasterLayer == null)
                            {
                                Interaction.MsgBox("Не определен растр для копирования", MsgBoxStyle.Exclamation);
                                return;
                            }

                            ErrFlag = false;
                            Wait.WaitStart();
                            oldRastPath = ExProject.ProjectFolder + @"\Rasters\" + ExRasterLayer.FileRelPath;
                            string newRastPath_tlbmp = MyProject.ProjectFolder + @"\Rasters\" + NewRasterLayer.FileRelPath;
                            if (System.IO.File.Exists(newRastPath_tlbmp))
                                System.IO.File.Delete(newRastPath_tlbmp);
                            FreeSpace = WinSpace.ComputeFreeSpace(MyProject.ProjectFolder);
                            var fi = new System.IO.FileInfo(oldRastPath);
                            RasterFileLength = fi.Length;
                            if (RasterFileLength > FreeSpace)
                            {
                                Wait.WaitFinish();
                                ErrMsg = "На диске недостаточно места" + System.Environment.NewLine + "для размещения копируемого растра";
                                Interaction.MsgBox(ErrMsg, MsgBoxStyle.Exclamation);
                                return;
                            }

                            System.IO.File.Copy(oldRastPath, newRastPath_tlbmp);
                            var tmpImg = new TiledImageClass();
                            ErrMsg = tmpImg.OpenForRead(newRastPath_tlbmp);
                            if (string.Compare(ErrMsg, "") == 0)
                            {
                                PointD pt0;
                                PointD pt1;
                                double fYminGeo;
                                double fYmaxGeo;
                                rRectangleD extent = MyProject.workGeographExtent;
                                PointD pt2;
                                PointD pt3;
                                var rr = tmpImg.VariantXYrect_0;
                                var XY_0 = new PointD(rr.xLeft, rr.yTop);
                                var XY_1 = new PointD(rr.xRight, rr.yTop);
                                pt2 = new PointD(rr.xLeft, rr.yBottom);
                                pt3 = new PointD(rr.xRight, rr.yBottom);
                                PointD vv = MyProject.CoordDef.myXY_myLonLat(XY_0);
                                PointD vv2 = MyProject.CoordDef.myXY_myLonLat(XY_1);
                                pt0 = MyProject.CoordDef.myXY_myLonLat(pt2);
                                pt1 = MyProject.CoordDef.myXY_myLonLat(pt3);
                                double fXminGeo = Math.Min(Math.Min(vv.x, vv2.x), Math.Min(pt0.x, pt1.x));
                                double fXmaxGeo = Math.Max(Math.Max(vv.x, vv2.x), Math.Max(pt0.x, pt1.x));
                                fYminGeo = Math.Min(Math.Min(vv.y, vv2.y), Math.Min(pt0.y, pt1.y));
                                fYmaxGeo = Math.Max(Math.Max(vv.y, vv2.y), Math.Max(pt0.y, pt1.y));
                                var rrECur = new rRectangleD(fXminGeo, fYminGeo, fXmaxGeo - fXminGeo, fYmaxGeo - fYminGeo);
                                if (extent != null)
                                {
                                    fYminGeo = Math.Min(fYminGeo, extent.yBottom);
                                    fYmaxGeo = Math.Max(fYmaxGeo, extent.yTop);
                                }

                                if (fYmaxGeo - fYminGeo > 15d)
                                {
                                    Interaction.MsgBox("-- Растр недопустимо расширяет высоту рабочего экстента", MsgBoxStyle.Exclamation);
                                    ErrFlag = true;
                                }

                                if (Math.Abs(fXminGeo - MyProject.CoordDef.PRJ.ProjectionCentralMeridian) > 15d || Math.Abs(fXmaxGeo - MyProject.CoordDef.PRJ.ProjectionCentralMeridian) > 15d)
                                {
                                    Interaction.MsgBox("-- Растр недопустимо расширяет ширину рабочего экстента", MsgBoxStyle.Exclamation);
                                    ErrFlag = true;
                                }

                                if (ErrFlag)
                                {
                                    tmpImg.Close();
                                    System.IO.File.Delete(newRastPath_tlbmp);
                                }
                                else
                                {
                                    NewRasterLayer.Img = tmpImg;
                                }
                            }
                            else
                            {
                                Interaction.MsgBox(ErrMsg, MsgBoxStyle.Exclamation);
                                ErrFlag = true;
                            }

                            Wait.WaitFinish();
                            if (ErrFlag)
                                return;
                            RasterTreeViewTag.Add(NewRasterLayer, checkedRasterDef.RasterDef, MyProject, FlagInGroup);
                            selectedRasterDef = new RasterTreeViewTag(NewRasterLayer, MyProject);
                            RasterTreeViewTag.CreateRastersTree(MyProject, RastersTreeView, selectedRasterDef, checkedRasterDef, expandedGroups);
                            break;
                        }
                }

                MyProject_Save("Операция выполнена", false);
            }
            finally
            {
                // return foucus back to the tree-view
                RastersTreeView.Select();
            }
        }

        private RasterLayer CreateNewLayerDefByEditPanel()
        {
            var NewRasterLayer = new RasterLayer();
            float Transparency = TestTranparentionValue(RasterDefEditTrasparentTextBox.Text);
            if (Transparency < 0)
                return null;
            NewRasterLayer.Transparency = Transparency;
            string Name = TestRasterElementNameValue(RasterDefEditNameTextBox.Text);
            if (string.Compare(Name, "") == 0)
                return null;
            NewRasterLayer.Name = Name;
            NewRasterLayer.Show = RasterDefEditShowCheckBox.Checked;
            string newFile = TestRasterElementFileValue(RasterDefEditFileTextBox.Text);
            if (string.Compare(newFile, "") == 0)
                return null;
            NewRasterLayer.FileRelPath = newFile + ".tlbmp";
            NewRasterLayer.Comment = Strings.Trim(RasterDefEditCommentTextBox.Text);
            return NewRasterLayer;
        }

        // test edit value for transparency correctnesses
        private float TestTranparentionValue(string TextValue)
        {
            float Transparency;
            string NewValue = Strings.Trim(TextValue);
            if (string.Compare(NewValue, "") == 0)
            {
                Interaction.MsgBox("Не задано значение прозрачности", MsgBoxStyle.Exclamation);
                return -1.0f;
            }
            try
            {
                Transparency = Conversions.ToSingle(NewValue.Replace(".", ","));
                Transparency = Transparency / 100.0f;
            }
            catch (Exception ex)
            {
                Interaction.MsgBox("Ошибка в формате задания значения прозрачности", MsgBoxStyle.Exclamation);
                return -1.0f;
            }

            if (Transparency < 0 || Transparency > 1.0d)
            {
                Interaction.MsgBox("Ошибка в значении прозрачности", MsgBoxStyle.Exclamation);
                return -1.0f;
            }

            return Transparency;
        }

        // test edit value for "name" correctnesses
        private string TestRasterElementNameValue(string TextValue)
        {
            string NewValue = Strings.Trim(TextValue);
            if (string.Compare(NewValue, "") == 0)
            {
                Interaction.MsgBox("Не задано значение имени элемента навигационной основы", MsgBoxStyle.Exclamation);
                return "";
            }

            if (!RasterTreeViewTag.isChangedNameCorrect(NewValue, MyProject.layers, null))
            {
                Interaction.MsgBox("Задано повторяющееся имя элемента навигационной основы", MsgBoxStyle.Exclamation);
                return "";
            }

            return NewValue;
        }

        // test edit value for "file name" correctnesses
        private string TestRasterElementFileValue(string TextValue)
        {
            string NewFile;
            string NewValue = Strings.Trim(TextValue);
            if (string.Compare(NewValue, "") == 0)
            {
                Interaction.MsgBox("Не задано значение имени файла элемента навигационной основы", MsgBoxStyle.Exclamation);
                return "";
            }

            if (WrongFileName(NewValue))
            {
                Interaction.MsgBox("Имя файла растрового слоя содержит недопустимые символы", MsgBoxStyle.Exclamation);
                return "";
            }

            NewFile = NewValue + ".tlbmp";
            if (!RasterTreeViewTag.isChangedFileNameCorrect(NewFile, MyProject.layers, null))
            {
                Interaction.MsgBox("Задано повторяющееся имя растрового файла", MsgBoxStyle.Exclamation);
                return "";
            }

            return NewValue;
        }

        private bool TestTreeViewStatus(RasterOperation op, RasterTreeViewTag selectedTag, RasterTreeViewTag checkedTag, List<RasterGroup> expandedGroups, out bool FlagInGroup)
        {
            FlagInGroup = false;
            if (op == RasterOperation.Move)
            {
                FlagInGroup = false;
                if (selectedTag != null && selectedTag.Type() == RasterTreeViewTag.TagType.Layer)
                {
                    if (checkedTag != null && checkedTag.isNullGroup())
                    {
                        var rr = System.Windows.Forms.MessageBox.Show("Разместить данные ВНУТРИ группы?" + Constants.vbCrLf + "(в случае ответа НЕТ данные будут размещены ПОСЛЕ группы)", "В качестве адреса для выполнения операции задана пустая группа", System.Windows.Forms.MessageBoxButtons.YesNo);
                        if (rr == System.Windows.Forms.DialogResult.Yes)
                            FlagInGroup = true;
                    }

                    // for non empty groups
                    else if (checkedTag != null && checkedTag.Type() == RasterTreeViewTag.TagType.Group)
                    {
                        var rGroup = (RasterGroup)checkedTag.RasterDef;
                        FlagInGroup = expandedGroups.Contains(rGroup);
                    }
                }

                string err = RasterTreeViewTag.CanMoved(selectedTag, checkedTag, expandedGroups, FlagInGroup);
                if (string.Compare(err, "") == 0)
                    return true;
                Interaction.MsgBox(err + Constants.vbCrLf + "Операция не выполнена", MsgBoxStyle.Exclamation);
                return false;
            }

            if (op == RasterOperation.Edit || op == RasterOperation.Delete || op == RasterOperation.Ungroup)
            {
                if (selectedTag == null)
                {
                    Interaction.MsgBox("Не задан текущий элемент в дереве навигационной основы" + Constants.vbCrLf + "Операция не выполнена", MsgBoxStyle.Exclamation);
                    return false;
                }

                if (selectedTag.Type() == RasterTreeViewTag.TagType.Root)
                {
                    if (op == RasterOperation.Edit)
                    {
                        Interaction.MsgBox("В качестве текущего элемента задан корневой элемент дерева навигационной основы" + Constants.vbCrLf + "Операция не выполнена", MsgBoxStyle.Exclamation);
                        return false;
                    }
                }
            }

            if (op == RasterOperation.Ungroup)
            {
                if (selectedTag.Type() != RasterTreeViewTag.TagType.Group)
                {
                    Interaction.MsgBox("Текущий элемент в дереве навигационной основы не является группой" + Constants.vbCrLf + "Операция не выполнена", MsgBoxStyle.Exclamation);
                    return false;
                }
            }

            if (op == RasterOperation.CreateGroup || op == RasterOperation.Import || op == RasterOperation.Copy)
            {
                if (checkedTag == null)
                {
                    Interaction.MsgBox("Не помечен элемент в дереве навигационной основы" + Constants.vbCrLf + "Операция не выполнена", MsgBoxStyle.Exclamation);
                    return false;
                }

                switch (checkedTag.Type())
                {
                    case RasterTreeViewTag.TagType.Root:
                        {
                            // create root group OR import new raster to root group
                            break;
                        }

                    case RasterTreeViewTag.TagType.Layer:
                        {
                            if (op == RasterOperation.CreateGroup)
                            {
                                if (checkedTag.ParentGroup() != null)
                                {
                                    Interaction.MsgBox("Создавать группу внутри другой группы запрещено" + Constants.vbCrLf + "Операция не выполнена", MsgBoxStyle.Exclamation);
                                    return false;
                                }
                            }

                            break;
                        }

                    case RasterTreeViewTag.TagType.Group:
                        {
                            if (op != RasterOperation.CreateGroup)
                            {
                                var rGroup = (RasterGroup)checkedTag.RasterDef;

                                // Operation for empty groups
                                if (rGroup.Layers.Count == 0)
                                {
                                    FlagInGroup = false;
                                    var rr = System.Windows.Forms.MessageBox.Show("Разместить данные ВНУТРИ группы?" + Constants.vbCrLf + "(в случае ответа НЕТ данные будут размещены ПОСЛЕ группы)", "В качестве адреса для выполнения операции задана пустая группа", System.Windows.Forms.MessageBoxButtons.YesNo);
                                    if (rr == System.Windows.Forms.DialogResult.Yes)
                                        FlagInGroup = true;
                                }
                                else
                                {
                                    FlagInGroup = expandedGroups.Contains(rGroup);
                                }
                            }

                            break;
                        }
                }
            }

            return true;
        }

        public void ResetRasterOperationComboBox()
        {
            RasterOperationComboBox.Visible = false;
            RasterOperationComboBox.Items.Clear();
            RasterOperationComboBox.Items.Add("Просто просмотр текущего слоя/группы");
            RasterOperationComboBox.Items.Add("Редактировать свойства текущего слоя/группы");
            RasterOperationComboBox.Items.Add("Удалить текущий слой/группу");
            RasterOperationComboBox.Items.Add("Переместить текущий слой/группу");
            RasterOperationComboBox.Items.Add("Создать новую группу");
            RasterOperationComboBox.Items.Add("Разгруппировать текущую группу");
            RasterOperationComboBox.Items.Add("Импортировать новый растр");
            RasterOperationComboBox.Items.Add("Скопировать слой из другого проекта");
            RasterOperationComboBox.SelectedIndex = 0;
            RasterOperationDoButton.Visible = false;
            RasterOperationComboBox.Visible = true;
            RasterOperationLabel.Visible = true;
        }

        private void RasterOperationComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // return foucus back to the tree-view
            RastersTreeView.Select();
            switch (RasterOperationComboBox.SelectedIndex)
            {
                case -1:
                    {
                        SetRasterOperation(RasterOperation.None);
                        break;
                    }

                case 0:
                    {
                        SetRasterOperation(RasterOperation.Preview);
                        break;
                    }

                case 1:
                    {
                        SetRasterOperation(RasterOperation.Edit);
                        break;
                    }

                case 2:
                    {
                        SetRasterOperation(RasterOperation.Delete);
                        break;
                    }

                case 3:
                    {
                        SetRasterOperation(RasterOperation.Move);
                        break;
                    }

                case 4:
                    {
                        SetRasterOperation(RasterOperation.CreateGroup);
                        break;
                    }

                case 5:
                    {
                        SetRasterOperation(RasterOperation.Ungroup);
                        break;
                    }

                case 6:
                    {
                        SetRasterOperation(RasterOperation.Import);
                        break;
                    }

                case 7:
                    {
                        SetRasterOperation(RasterOperation.Copy);
                        break;
                    }
            }
        }

        private void SetRasterOperation(RasterOperation RasterOperation)
        {
            fRasterOperation = RasterOperation;
            RasterOperationDoButton.Visible = false;
            ImportRasterPanel.Visible = false;
            CopyRasterPanel.Visible = false;
            resetRasterDefProperiesPanels(fRasterOperation);
            switch (fRasterOperation)
            {
                case RasterOperation.None:
                case RasterOperation.Preview:
                    {
                        break;
                    }

                case RasterOperation.Edit:
                case RasterOperation.Delete:
                case RasterOperation.Move:
                case RasterOperation.CreateGroup:
                case RasterOperation.Ungroup:
                    {
                        RasterOperationDoButton.Visible = true;
                        break;
                    }

                case RasterOperation.Import:
                    {
                        RasterOperationDoButton.Visible = true;
                        NewRasterImportPathTextBox.Text = "";
                        ImportRasterPanel.Visible = true;
                        break;
                    }

                case RasterOperation.Copy:
                    {
                        RasterOperationDoButton.Visible = true;
                        CopyRasterPanel.Visible = true;
                        Project2RasterLayersPathTextBox.Text = ExProject.ProjectFolder;
                        if (string.Compare(ExProject.ProjectFolder, "") == 0)
                            Project2RasterLayersComboBox.Items.Clear();
                        else
                            Project2RasterLayersComboBox.SelectedIndex = -1;
                        break;
                    }
            }
        }
    }
}
