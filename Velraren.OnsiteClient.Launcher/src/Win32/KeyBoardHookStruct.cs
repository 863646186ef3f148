/*
 * A keyboard hook record of five int fields. Their order sets the memory layout, because structs
 * are laid out sequentially by default.
 */
namespace Velraren.OnsiteClient.Launcher.Win32
{
    public struct KeyBoardHookStruct
    {
        public int vkCode;        //定一个虚拟键码。该代码必须有一个价值的范围1至254  
        public int scanCode;    // 指定的硬件扫描码的关键  
        public int flags;        // 键标志  
        public int time;        // 指定的时间戳记的这个讯息  
        public int dwExtraInfo;    // 指定额外信息相关的信息  
    }
}
