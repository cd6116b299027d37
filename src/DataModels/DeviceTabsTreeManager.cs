/*
 * Builds the tab tree shown for a device. NodesLoad keeps one root node at index 0 of the
 * collection, disposes and clears its old children, and sets its caption. TreeNodesLoad then
 * recursively copies the device's TreeNode hierarchy into DmNode wrappers. While copying, it marks
 * the DmNode that matches the device's selected TreeNode and expands every ancestor of it by
 * returning true up the recursion. Icons prefer each node's own icon and otherwise fall back to
 * per-tab image names in TabData.Tabs, indexed by TreeNodesType.
 */
using Avalonia.Media;
using Avalonia.Svg.Skia;
using Oblatia.AdminTools.DataModel;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using AdminTools.Common.Core;
using AdminTools.Language;

#pragma warning disable CA5394
#pragma warning disable CA1829 // Используйте свойство "Length" вместо метода "Count".

namespace AdminTools.DataModels
{
    public class DeviceTabsTreeManager
    {
        /// <summary>
        /// Path prefix for tab tree images, passed to every DmNode built here and to ImageGet.
        /// </summary>
        public const string TabTreeImagesPrefix = "TabsTreeImages";
        private const string ImageConfigurationItem = "Configuration_16.png";
        /// <summary> Загрузка дерева на вкладках </summary>
        /// <param name="netDevice">Устройство, дерево которого загружается</param>
        /// <param name="selectedDmNode">Выбранный элемент дерева</param>
        public static bool NodesLoad(ObservableCollection<DmNode> dmNodes, AtNetDevice? netDevice, out DmNode? selectedDmNode,ref bool selectedNodeChangedPrevent, AtTabContext context)
        {
            // Disposes each child of the root before removing it, swallowing dispose failures so
            // one faulty node cannot stop the clearing; it relies on dmNodes[0] already existing.
            void ClearPrevious()
            {
                foreach (DmNode node in dmNodes[0].SubNodes)
                {
                    try { node.Dispose(); } catch { /*Ignore*/ }
                }
                dmNodes[0].SubNodes.Clear();
            }

            selectedDmNode = null;

            // The root is created only on the first call and reused afterwards, so dmNodes[0] is
            // the main root from here on.
            if (dmNodes.Count == 0)
                dmNodes.Add(MainRootNodeCreate(context));

            // With no device, the tree is reduced to the bare root with the generic caption, and
            // the method reports false.
            if (netDevice is null)
            {
                ClearPrevious();
                dmNodes[0].TreeNodeObj.Caption = Language.Resources.Device;
                return false;
            }

            // The caption is the library caption, an arrow, then the version symbol; the cast
            // throws InvalidCastException if DeviceLibrary is not an AtLibraryFs.
            dmNodes[0].TreeNodeObj.Caption = ((AtLibraryFs)netDevice.Data.DeviceVersion.DeviceLibrary).Caption + " -> " + netDevice.Data.DeviceVersion.Symbol;
            // The caller's flag is raised only while old nodes are removed, so it can ignore
            // selection changes caused by clearing; it is lowered again before the new nodes are
            // loaded.
            selectedNodeChangedPrevent = true;
            ClearPrevious();
            selectedNodeChangedPrevent = false;
            // firstLevelFl is true only for the root's direct children, which get the tab's main
            // image.
            TreeNodesLoad(dmNodes[0], netDevice.TreeNodes, true, netDevice.SelectedNode, ref selectedDmNode, context);
            return true;
        }

        /// <summary>
        /// Загрузка дерева эл. счетчика
        /// </summary>
        /// <param name="treeNodes">Дерево</param>
        /// <param name="selectedTreeNode">Выбранная нода</param>
        private static bool TreeNodesLoad(DmNode dmNode, IList<TreeNode>? treeNodes, bool firstLevelFl, TreeNode? selectedTreeNode, ref DmNode? selectedDmNode, AtTabContext context)
        {
            // Becomes true when this level, or any level below it, holds the selected node.
            bool expandedFl = false;

            if (treeNodes == null)
                return false;

            for (int i = 0; i < treeNodes.Count; i++)
            {
                // An alias node is skipped together with its whole subtree.
                if (treeNodes[i].TreeNodesType == TreeNodesType.Aliases) continue; // Не воспринимаем более алиасы

                var parentNode = dmNode;
                var newDmNode = new DmNode(treeNodes[i], context, "", TabTreeImagesPrefix);
                newDmNode.Image = NodeIconGet(treeNodes[i], firstLevelFl);
                parentNode.SubNodes.Add(newDmNode);

                // Matches by reference. For root, A, then B, where B is selected, the inner call
                // marks dmB and expands dmA, returns true, and the outer call then expands the
                // root.
                if (selectedTreeNode == treeNodes[i])
                {
                    selectedDmNode = newDmNode;
                    newDmNode.IsSelected = true;
                    parentNode.TreeNodeObj.IsExpanded = true;
                    expandedFl = true;
                }
                else
                    newDmNode.IsSelected = false;

                // A true result from a subtree expands this level's parent too, so the whole path
                // to the selection opens.
                if (TreeNodesLoad(newDmNode, treeNodes[i].TreeNodes, false, selectedTreeNode, ref selectedDmNode, context))
                {
                    parentNode.TreeNodeObj.IsExpanded = true;
                    expandedFl = true;
                }
            }

            return expandedFl;
        }

        /// <summary>
        /// Поиск или создание стандартной категории на первом уровне
        /// </summary>
        /// <param name="dmNodes">Дерево</param>
        /// <param name="type">Тип категории</param>
        private static DmNode RootStandartNodesGet(ObservableCollection<DmNode> dmNodes, TreeNodesType type, AtTabContext context)
        {
            // Reuses an existing first-level category of the same type; a node with a null
            // TreeNodeObj never matches.
            for (int i = 0; i < dmNodes.Count; i++)
                if (dmNodes[i].TreeNodeObj?.TreeNodesType == type)
                    return dmNodes[i];

            // The category takes its caption and main image from the TabData entry at the enum
            // value's index.
            var newRootNode = new DmNode(new TreeNode() { Symbol = $"Root_{type}", Caption = TabData.Tabs[(byte)type].Name, TreeNodesType = type }, context, TabData.Tabs[(byte)type].MainImageName, TabTreeImagesPrefix);
            // Inserting at the enum value keeps categories in enum order only if the lower ones
            // are already present; an index past Count throws ArgumentOutOfRangeException.
            dmNodes.Insert((byte)type, newRootNode);
            return newRootNode;
        }

        /// <summary>
        /// Данные для вкладок
        /// </summary>
        public class TabData
        {
            public string Name = "";
            public string MainImageName = "";
            public string ImageName = "";
            public string GroupImageName = "";

            public TabData(string name, string mainImageName, string imageName = "", string groupImageName = "")
            {
                // The caption is looked up through Main.LangString as a callback, using the name
                // as a resource key; a missing key gives an empty string.
                Main.LangString(() => {
                    Name = Language.Resources.ResourceManager.GetString(name, Language.Resources.Culture) ?? ""; 
                });
                MainImageName = mainImageName;
                ImageName = imageName;
                GroupImageName = groupImageName;
            }

            /// <summary>
            /// Данные о закладках!
            /// ВАЖНО!!! Должны соответствовать перечислению TreeNodesType
            /// </summary>
            public static TabData[] Tabs = new TabData[]
            {
                new TabData("DateTime",         "DateTime",           "DateTime",            "Group"),
                new TabData("Information",      "Information",        "Information",         "Group"),
                new TabData("Commands",         "Commands",           "Commands",            "Group"),
                new TabData("Configuration",    "Configurations",     "Configurations",      "Group"),
                new TabData("State",            "States",             "States",              "Group"),
                new TabData("MeasurementsData", "MeasurementsData",   "MeasurementsData",    "Group"),
                new TabData("EventsLogs",       "EventsLogs",         "EventsLogs",          "Group"),
                new TabData("Other",            "GeneralFunctions",   "GeneralFunctions",    "Group"),
                new TabData("TariffScheduler",  "TariffScheduler",    "TariffScheduler",    "Group"),
                new TabData("Extensions",       "Plugins",            "Plugins",             "Group"),
                new TabData("Extensions",       "CommModules",        "Plugins",             "Group"),
                new TabData("Extensions",       "Favorite",            "Favorite",             "Group"), // Пока особняком, для устройств
            };
        }

        /// <summary>
        /// Иконка вершины
        /// </summary>
        /// <param name="tNode">Вершина</param>
        private static SvgSource? NodeIconGet(TreeNode tNode, bool firstLevelFl)
        {
            try
            {
                // The node's own icon wins over any tab default.
                var image = Main.SvgImageGet(tNode.Icon);

                if (image != null)
                    return image;

                var name = "";
                // The image name is chosen by position. A first-level node takes MainImageName, a
                // deeper node with children takes GroupImageName, and a leaf takes ImageName. For
                // example, a leaf of the Configuration type gets "Configurations".
                if (firstLevelFl)
                    name = TabData.Tabs[(byte)tNode.TreeNodesType].MainImageName;
                else
                    if (tNode.TreeNodes != null && tNode.TreeNodes.Count > 0)
                        name = TabData.Tabs[(byte)tNode.TreeNodesType].GroupImageName;
                    else name = TabData.Tabs[(byte)tNode.TreeNodesType].ImageName;

                return ImageGet(name, TabTreeImagesPrefix);
            }
            catch(Exception ex)
            {
                App.Logger?.LogDebug(ex, "Error in NodeIconGet");
                return null;
            }
        }

        public static SvgSource? ImageGet(string name, string imagePathPrefix)
        {
            // An empty name shows the warning icon from the "Status" set instead of looking up a
            // blank image.
            if (name == "")
                return Main.SvgImageGet("warning", "Status");

            return Main.SvgImageGet(name, imagePathPrefix);
        }

        /// <summary>
        /// Корневой узел дерева
        /// </summary>
        /// <returns>Корневой узел</returns>
        private static DmNode MainRootNodeCreate(AtTabContext context)
        {
            var treeNode = new TreeNode();
            treeNode.Symbol = "MainRootNode";
            treeNode.Caption = Language.Resources.Device;
            // The root carries the Aliases type and is expanded from the start; it is built here,
            // not by TreeNodesLoad, so the alias skip does not touch it.
            treeNode.TreeNodesType = TreeNodesType.Aliases;
            treeNode.IsExpanded = true;
            return new DmNode(treeNode, context, "Device", "Device");
        }
    }
}
