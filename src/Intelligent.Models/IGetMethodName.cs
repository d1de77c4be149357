/*
 * Contracts for reporting a method name, optionally with a typed list and test data.
 */
using System.Collections.Generic;

namespace Intelligent.Models
{
    public interface IGetMethodName
    {
        string Method(); 
    }

    public interface IGetMethodName<T>
    {
        string Method();

        List<T> List { get; set; }

        List<T> GetTestList();
    }
}
