/*
 * Keeps a device's node tree in step with the shared AtTabContext and shows it two ways: as a
 * vertical tree (DeviceNodes) and as a horizontal tab strip built from the first root's children
 * plus a trailing invisible item. The tree is rebuilt when the selected device changes, when that
 * device's TreeNodes collection changes, and on culture change while a device is selected.
 * Selection flows both ways: Context.SelectedNode is resolved to a DmNode, and user picks are
 * written back to Context. The Prevent flags let code set the selection without the change
 * handlers writing it back. It also manages the panel height, switching between a fixed collapsed
 * height and an expanded height that is stored in the key-value store.
 */
using AdminTools.DataModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Oblatia.AdminTools.DataModel;
using AdminTools.Language;
using Oblatia.AdminTools.DataModel.Events;
using Oblatia.AdminTools.Utils;
using AdminTools.Common;

namespace AdminTools.ViewModels;

public partial class DeviceTabsTreeVm : ViewModelBase
{

    /// <summary>
    /// Shared tab state that this view model both reads and writes: SelectedDevice, SelectedNode,
    /// DmSelectedNode, EventBus and Core.
    /// </summary>
    public AtTabContext Context { get; }

    #region Properties ---------------------------

    /// <summary>
    /// Filled by DeviceTabsTreeManager.NodesLoad; the SubNodes of its first element are the
    /// first-level tabs.
    /// </summary>
    [ObservableProperty]
    ObservableCollection<DmNode> _deviceNodes = new();

    /// <summary>
    /// The same node objects as DeviceNodes[0].SubNodes, followed by one invisible dummy item that
    /// stands for the union-selection tab.
    /// </summary>
    [ObservableProperty]
    ObservableCollection<DmNode> _deviceNodesHorizontal = new();

    [ObservableProperty]
    DmNode? _selectedNode;
    /// <summary>
    /// One-shot flag: while it is true, the next OnSelectedNodeChanged clears it and returns
    /// without touching Context. It is passed by ref into NodesLoad.
    /// </summary>
    bool SelectedNodeChangedPrevent;

    [ObservableProperty]
    DmNode? _selectedNodeHorizontal;
    /// <summary>
    /// One-shot flag that plays the same role for OnSelectedNodeHorizontalChanged.
    /// </summary>
    bool SelectedNodeHorizontalChangedPrevent;

    [ObservableProperty]
    bool _IsExpanded; //расширена панель только с деревом?

    [ObservableProperty]
    string _ExpandedStateBtnIcon = "";

    [ObservableProperty]
    string _captionTop = "";

    [ObservableProperty]
    ObservableCollection<DmTabsTreeOption> _settingsOps = new();

    [ObservableProperty]
    bool _DeviceTabsTreeVisible;

    [ObservableProperty]
    bool _DeviceTabsTreeVisibleOpt;

    /// <summary>
    /// Expanded height used when no valid value is stored, and after an expanded panel is dragged
    /// down to exactly the collapsed height.
    /// </summary>
    public const int PanelTabsTreeHeightExpandedDef = 240;

    [ObservableProperty]
    double _PanelTabsTreeHeight;

    /// <summary>
    /// Last expanded height, which is kept even while the panel is collapsed and is written out by
    /// SaveSettingsToDb.
    /// </summary>
    [ObservableProperty]
    double _PanelTabsTreeHeightExpanded = PanelTabsTreeHeightExpandedDef;

    [ObservableProperty]
    double _PanelTabsTreeMinHeight;

    public const int PanelTabsTreeHeightCollapsed = 91; //высота панели когда она "свернута" - показывает только 1-ый уровень дерева и закладки 2-го уровня

    MainViewVm MainViewVmObj; //ViewModel для текущего окна

    /// <summary>
    /// Static reference to the most recently constructed instance; each constructor call overwrites
    /// it.
    /// </summary>
    internal static DeviceTabsTreeVm ThisObj;

    #endregion

    #region Constructors -------------------------

    /// <summary>
    /// The option manager is initialised before the first Reload, and that Reload reaches
    /// DmTabsTreeOptionManager.TabsTreeOptionsGet through DeviceNodesLoad.
    /// </summary>
    public DeviceTabsTreeVm(AtTabContext context, MainViewVm mainViewVmObj) 
    {
        ThisObj = this;
        Context = context;
        MainViewVmObj=mainViewVmObj;

        context.EventBus.Subscribe<CultureChangedEvent>((s,e) =>
        {
            // Runs synchronously on the UI thread; Reload then queues its own work through
            // Main.CallUIThread.
            Avalonia.Threading.Dispatcher.UIThread.Invoke(() =>
            {
                if (context.SelectedDevice != null) Reload();
            });
        });

        DmTabsTreeOptionManager.Init(this);

        context.EventBus.Subscribe<SelectedDeviceChangedEvent>((s, e) => Main.CallUIThread(() => OnSelectedDeviceChanged(e)));
        context.PropertyChanged += OnAtTabContextPropertyChanged;
        StartTrackDisposable(() => { context.PropertyChanged -= OnAtTabContextPropertyChanged; });

        // SelectedDeviceChangedEvent only reports later changes, so a device that is already
        // selected is subscribed here directly.
        if(context.SelectedDevice != null) SubscribeDeviceTreeNodesCollectionChangedEvent(context.SelectedDevice);

        Reload();
    }
    #endregion

    #region EventHandlers ------------------------

    private void OnAtTabContextPropertyChanged(object? s, PropertyChangedEventArgs e)
    {
        // Only DmSelectedNode changes re-resolve the active node against the current tree.
        if ("DmSelectedNode" == e.PropertyName)
        {
            ApplySelectedNodeActiveNode();
        }
    }
    private void OnSelectedDeviceChanged(SelectedDeviceChangedEvent e)
    {
        // Moves the collection subscription from the old device to the new one, so edits to the
        // previously selected device's tree no longer trigger rebuilds.
        if (e.OldValue != null) UnsubscribeDeviceTreeNodesCollectionChangedEvent(e.OldValue);
        if (e.NewValue != null) SubscribeDeviceTreeNodesCollectionChangedEvent(e.NewValue);

        Reload();
    }

    // Отписка/подписка
    private void UnsubscribeDeviceTreeNodesCollectionChangedEvent(AtNetDevice device)
            => device.TreeNodes.CollectionChanged -= OnDeviceNodeCollectionChanged;

    private void SubscribeDeviceTreeNodesCollectionChangedEvent(AtNetDevice device)
        => device.TreeNodes.CollectionChanged += OnDeviceNodeCollectionChanged;

    #endregion

    public void SaveSettingsToDb(Action<string, string> save)
    {
        // Stored through string concatenation and read back with int.TryParse. For example, 240 is
        // written as "240" and restored, while 312.5 is written as "312.5", fails the integer
        // parse and falls back to 240.
        save("At_Main_PanelTabsTreeHeightExpanded", PanelTabsTreeHeightExpanded + "");
    }

    public void LoadSettingsFromDb()
    {
        IsExpanded = Main.SettingBoolGet(Context, "DeviceTabsTree_IsExpanded", false);
        SetBtnIcon();
        DeviceTabsTreeVisibleOpt= Main.SettingBoolGet(Context, "DeviceTabsTreeVisibleOpt", false);
        int n;
        // A missing, empty or non-integer stored value gives PanelTabsTreeHeightExpandedDef.
        PanelTabsTreeHeightExpanded = int.TryParse(Context.Core.KeyValueStore.Load("At_Main_PanelTabsTreeHeightExpanded"), out n) ? n : PanelTabsTreeHeightExpandedDef;
        // Recomputes the visible height from the freshly loaded IsExpanded, visibility option and
        // expanded height.
        PanelTabsTreeHeightSet();
    }

    private void Reload()
    {
        Main.CallUIThread(() =>
        {
            // Any exception during the rebuild is swallowed, so the tree keeps whatever state it
            // reached.
            try
            {
                DeviceNodesLoad(Context.SelectedDevice, true);
                ApplySelectedNodeActiveNode();
            }
            catch (Exception)
            {
            }
        });
    }

    /// <summary>
    /// Any add, remove or reset in the selected device's TreeNodes rebuilds the whole tree,
    /// including the options, and then re-resolves the active node.
    /// </summary>
    private void OnDeviceNodeCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        Main.CallUIThread(() =>
        {
            DeviceNodesLoad(Context.SelectedDevice, true);
            ApplySelectedNodeActiveNode();
        });
        
    }

    // Команды
    [RelayCommand]
    public void SwitchExpandedState() => IsExpanded = !IsExpanded;

    private void SetBtnIcon()
    {
        ExpandedStateBtnIcon = CommonVisual.ExpandButtonPathGet(IsExpanded);
    }

    public void SaveChanges()
    {
        Context.Core.AtNetDeviceUpdate(Context.SelectedDevice);
    }

    /// <summary>
    /// NodesLoad fills DeviceNodes, returns whether the device parameters should be visible, and
    /// outputs the node to select. The tab strip is rebuilt before the selection is set, so that
    /// SelectedNodeHorizontalGet can choose among the new tabs.
    /// </summary>
    public void DeviceNodesLoad(AtNetDevice? netDevice, bool optionsReinit)
    {
        DmNode? dmSelectedNode;
        var canParProps = DeviceTabsTreeManager.NodesLoad(DeviceNodes, netDevice, out dmSelectedNode, ref SelectedNodeChangedPrevent, Context);

        MainViewVmObj.DeviceParsVisible = canParProps;

        DeviceNodesHorizontalInit();

        Context.DmSelectedNode = dmSelectedNode;
        // NodesLoad receives SelectedNodeChangedPrevent by ref, so it can make
        // OnSelectedNodeChanged ignore this assignment. The handler runs only when the value
        // actually changes, so the flag is cleared explicitly after the assignment.
        SelectedNode = dmSelectedNode;
        SelectedNodeChangedPrevent = false;
        SelectedNodeHorizontalGet();

        // With no device, the caption falls back to the localized Resources.Device text.
        if (netDevice == null) Main.LangString(() => CaptionTop = Resources.Device);
        else CaptionTop = netDevice.Caption;

        if (optionsReinit) DmTabsTreeOptionManager.TabsTreeOptionsGet(netDevice); //Reinit

        return;
 
    }

    /// <summary>
    /// Searches DeviceNodes and all their sub-nodes (a null SubNodes counts as empty) for the
    /// DmNode whose TreeNodeObj is Context.SelectedNode. The result is null when nothing is active
    /// or nothing matches. It then updates both selections and the active page, and swallows any
    /// exception.
    /// </summary>
    private void ApplySelectedNodeActiveNode()
    {
        try
        {
            var active_node = Context.SelectedNode;

            DmNode? dmSelectedNode = null;
            if (active_node != null) dmSelectedNode = (DeviceNodes.LinearizeTree(it =>
                                   {
                                       IEnumerable<DmNode>? sub = it.SubNodes;
                                       return sub ?? Array.Empty<DmNode>();
                                   })
                                   .FirstOrDefault(x => x.TreeNodeObj == active_node))!;

            Context.DmSelectedNode = dmSelectedNode; //MainViewVm запоминает выбранный узел дерева устройства
            // Assigned without the Prevent flag, so if the value changes, OnSelectedNodeChanged
            // writes the node's TreeNodeObj back to Context, or null for a union node.
            SelectedNode = dmSelectedNode;

            //Активация соответствующей вкладки/страницы дерева устройства
            MainViewVmObj.SelectedTabsTreeNodePageSet();

            SelectedNodeHorizontalGet();
        }
        catch (Exception)
        {
        }
        return;
    }

    /// <summary>
    /// Chooses the highlighted tab. It uses the first-level node that holds the same TreeNodeObj,
    /// and otherwise the last item, which is the dummy union item. For example, selecting a node
    /// deep in the tree matches no first-level tab, so the dummy item is chosen.
    /// </summary>
    private void SelectedNodeHorizontalGet()
    {
        try
        {
            // The strip is empty when the tree has no root or the root has no children.
            if (DeviceNodesHorizontal.Count == 0) return;
            if (SelectedNode == null
            || (SelectedNode.TreeNodeObj == null)
            || DeviceNodes.Count <= 0 || DeviceNodes[0].SubNodes.Count <= 0
            || SelectedNode.TreeNodeObj.NodesType == NodesTypes.UnionNode) //закладка выбора обьединения
            {
                // The flag is cleared again right after the assignment, because the handler does
                // not run when the value is unchanged and would otherwise leave the flag set.
                SelectedNodeHorizontalChangedPrevent = true;
                SelectedNodeHorizontal = DeviceNodesHorizontal[DeviceNodesHorizontal.Count-1];
                SelectedNodeHorizontalChangedPrevent = false;
                return;
            }

            var tabH = DeviceNodes[0].SubNodes.FirstOrDefault(x => x.TreeNodeObj != null && x.TreeNodeObj == SelectedNode.TreeNodeObj);
            if (tabH != null)
            {
                SelectedNodeHorizontalChangedPrevent = true;
                SelectedNodeHorizontal = tabH;
                SelectedNodeHorizontalChangedPrevent = false;
            }
            else
            {
                SelectedNodeHorizontalChangedPrevent = true;
                SelectedNodeHorizontal = DeviceNodesHorizontal[DeviceNodesHorizontal.Count - 1];
                SelectedNodeHorizontalChangedPrevent = false;
            }
        }
        catch (Exception) 
        {
        }
    }

    /// <summary>
    /// Rebuilds the strip from DeviceNodes[0].SubNodes. When there is no root or no children, the
    /// strip stays empty and no dummy item is added.
    /// </summary>
    private void DeviceNodesHorizontalInit()
    {
        DeviceNodesHorizontal.Clear();

        if (DeviceNodes.Count <= 0 || DeviceNodes[0].SubNodes.Count <= 0) return;

        SelectedNodeHorizontalChangedPrevent = true;

        foreach (var tab in DeviceNodes[0].SubNodes)
        {
            DeviceNodesHorizontal.Add(tab);
        }

        SelectedNodeHorizontalChangedPrevent = false;

        //Пунктик выбора обьединения
        var dummy = new DmNode(){ Visible=false };
        // The invisible item is always last and has no TreeNodeObj set here;
        // SelectedNodeHorizontalGet falls back to it.
        DeviceNodesHorizontal.Add(dummy);
    }

    public void SwitchDeviceTabsTreeVisible()
    {
        // Toggles the option and stores it under the same key that LoadSettingsFromDb reads.
        DeviceTabsTreeVisibleOpt = !DeviceTabsTreeVisibleOpt;
        Context.Core.KeyValueStore.Save("DeviceTabsTreeVisibleOpt", DeviceTabsTreeVisibleOpt+"");

        PanelTabsTreeHeightSet();

        //На некоторое время панель может исчезнуть, из-за чего панель закладок опускается, и если мы резко изменим
        //видимость панели (недолгая недоступность устройства) - то дерево исчезнет
        //поэтому просим пересчитать размеры панели для видимости/невидимости панели дерева
        MainViewVmObj.OnResize();
    }

    public void PanelTabsTreeHeightSet()
    {
        // The tree is shown only when the device parameters are visible and the user option is on.
        DeviceTabsTreeVisible = MainViewVmObj.DeviceParsVisible && DeviceTabsTreeVisibleOpt;
        if (DeviceTabsTreeVisible)
        {
            // For example, expanded with a stored 300 gives 300, and collapsed gives 91; the
            // minimum of 91 stops a splitter from shrinking the panel below its collapsed form.
            PanelTabsTreeHeight = IsExpanded ? PanelTabsTreeHeightExpanded
                                    : PanelTabsTreeHeightCollapsed;
            PanelTabsTreeMinHeight = PanelTabsTreeHeightCollapsed; //чтобы можно было развернуть
        }
        else
        {
            PanelTabsTreeHeight = 0;
            PanelTabsTreeMinHeight = 0;
        }
    }

    /// <summary>
    /// Stores a new size only while the panel is visible and expanded.
    /// </summary>
    public void HeightSetOnResized(double h)
    {
        if (!DeviceTabsTreeVisible) return;

        // Example: h = 0 while expanded gives 91. When that changes PanelTabsTreeHeight,
        // OnPanelTabsTreeHeightChanged collapses the panel and resets the expanded height to 240.
        if (h <= 0) h = PanelTabsTreeHeightCollapsed;
        //Если панель дерева не развернута - не перезаписываем размер для развернутого состояния
        if (!IsExpanded) return;

        PanelTabsTreeHeightExpanded = h;
        PanelTabsTreeHeight = h;
    }

    #region OnValuesChanges ----------------------

    /// <summary>
    /// Writes a selection made outside the Prevent flag into Context. A union node clears
    /// Context.SelectedNode, and a node without a TreeNodeObj leaves it as it is; DmSelectedNode is
    /// set in every case. Exceptions go to Main.ExceptionCommonProc.
    /// </summary>
    partial void OnSelectedNodeChanged(DmNode? oldValue, DmNode? newValue)
    {
        try
        {
            if (oldValue == newValue) return;

            // Consumes the one-shot flag set by DeviceNodesLoad or NodesLoad.
            if (SelectedNodeChangedPrevent)
            {
                SelectedNodeChangedPrevent = false;
                return;
            }

            if (newValue?.TreeNodeObj != null)
            {
                //Пункт выбора обьединения в узкой панели дерева автоматически при переходе на другие закладки
                //ставит выбранным пункт выбора обьединения - но не включает его чтобы была доступна выделенны закладка раньше
                //приходилось опять жать на закладку для обьединения чтобы её активировать - сейчас при переходе на выбор
                //обьединения убираем выбранный активный узкий панели дерева
                if (newValue != null && newValue.TreeNodeObj.NodesType == NodesTypes.UnionNode) Context.SelectedNode = null;
                else Context.SelectedNode = newValue?.TreeNodeObj;
            }
            Context.DmSelectedNode = newValue;
        }
        catch (Exception ex)
        {
            Main.ExceptionCommonProc(ex);
        }
    }

    /// <summary>
    /// Maps a tab click back to a first-level node by matching NodesType rather than identity, so
    /// the first node of that type wins.
    /// </summary>
    partial void OnSelectedNodeHorizontalChanged(DmNode? oldValue, DmNode? newValue)
    {
        if (SelectedNodeHorizontalChangedPrevent)
        {
            SelectedNodeHorizontalChangedPrevent = false;
            return;
        }

        if (SelectedNodeHorizontal == null
        || DeviceNodes.Count <= 0 || DeviceNodes[0].SubNodes.Count <= 0) return;

        var tab = DeviceNodes[0].SubNodes
                .FirstOrDefault(x => x.TreeNodeObj != null && x.TreeNodeObj.NodesType == SelectedNodeHorizontal.TreeNodeObj.NodesType);

        // Assigned without the Prevent flag, so OnSelectedNodeChanged pushes the result, which can
        // be null, into Context.
        SelectedNode = tab;
    }

    /// <summary>
    /// Persists the state, updates the button icon and recomputes the height; this runs on every
    /// change, including SwitchExpandedState and LoadSettingsFromDb.
    /// </summary>
    partial void OnIsExpandedChanged(bool value)
    {
        Context.Core.KeyValueStore.Save("DeviceTabsTree_IsExpanded", IsExpanded + "");
        SetBtnIcon();
        PanelTabsTreeHeightSet();
    }

    /// <summary>
    /// Interprets height changes such as splitter drags. While the panel is expanded and visible,
    /// the new height becomes the expanded height; a drag to exactly 91 collapses the panel;
    /// heights above the allowed maximum are clamped. Otherwise, any growth expands the panel.
    /// </summary>
    partial void OnPanelTabsTreeHeightChanged(double oldValue, double newValue)
    {
        if (IsExpanded && DeviceTabsTreeVisible)
        {
            PanelTabsTreeHeightExpanded = newValue;

            if (newValue == PanelTabsTreeHeightCollapsed)
            {
                IsExpanded = false;
                PanelTabsTreeHeightExpanded = PanelTabsTreeHeightExpandedDef;
            }

            // Setting PanelTabsTreeHeight to the clamped value re-enters this handler with that
            // value.
            var heightAllowed = MainViewVmObj.DeiveTabsTreeHeightAllowedGet();
            if (newValue > heightAllowed)
            {
                PanelTabsTreeHeightExpanded = heightAllowed;
                PanelTabsTreeHeight = heightAllowed;

            }
        }
        else if (newValue > oldValue)
        {
            if (newValue == PanelTabsTreeHeightCollapsed) //для GridSplitter - если таскаем схлопнутую панель дерева - не разворачиваем
                return;

            // Setting IsExpanded runs OnIsExpandedChanged, which calls PanelTabsTreeHeightSet and
            // may re-enter this handler before the lines below run.
            IsExpanded = true;
            // For example, growing from 0 to 50 keeps the stored expanded height, or sets it to 91
            // if the panel is visible; growing from 91 to 150 records 150.
            if (newValue >= PanelTabsTreeHeightCollapsed)
            {
                PanelTabsTreeHeightExpanded = newValue;
            }
            else
            {
                if (DeviceTabsTreeVisible) PanelTabsTreeHeightExpanded = PanelTabsTreeHeightCollapsed;
            }
        }
    }
    #endregion

}
