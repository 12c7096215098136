//我的车库状态
public enum GarageState
{
    /// <summary>
    /// Menu state of the garage screen. The order of values matters if they are stored as numbers.
    /// </summary>
    Overview,       //概慨
    Detail,         //细节
    WheelCustom,    //轮胎自订义
    PaintCustom,    //涂装自定义
    EngineCustom,   //引擎自定义
    UpgradeCustom,  //升级自定义
    DecalCustom,    //贴花自定义
    CustomMenu,     //自定义菜单
    BoardCustom,    //滑板自定义
    NosCustom       //氮气自定义
}
