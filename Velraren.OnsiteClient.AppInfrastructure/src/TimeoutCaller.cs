using System;

namespace Velraren.OnsiteClient.AppInfrastructure
{
    /// <summary>
    /// 超时调用的函数原型
    /// </summary>
    /// <param name="userdata"></param>
    public delegate void TimeoutCaller(Object userdata);

}
