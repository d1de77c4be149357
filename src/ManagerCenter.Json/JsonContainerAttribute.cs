using System;

namespace ManagerCenter.Json
{
    /// <summary>
    /// JSON容器特性的基类(JsonObjectAttribute 由此派生)
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface, AllowMultiple = false)]
    public abstract class JsonContainerAttribute : Attribute
    {
    }
}
