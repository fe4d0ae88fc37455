// Stand-in for the language's runtime, and a stand-in script.
using System;
using System.Linq;

using ExprObjModel.Procedures;

namespace ExprObjModel
{
    public class TopLevelEnvironment
    {
        public void ImportSchemeFunctions(System.Reflection.Assembly assembly)
        {
        }
    }

    public class GlobalState;

    public record DoerResult(bool IsException, object Result);

    public static class Doer
    {
        public static DoerResult ApplyToStrings(GlobalState globalState, IProcedure procedure, string[] strings)
        {
            try
            {
                return new DoerResult(false, procedure.Apply(strings));
            }
            catch (Exception exception)
            {
                return new DoerResult(true, exception.Message);
            }
        }
    }
}

namespace ExprObjModel.Procedures
{
    public interface IProcedure
    {
        object Apply(string[] arguments);
    }

    public class ProxyDiscovery;

    public static class ProxyGenerator
    {
        public static void AddProxySurrogates(System.Runtime.Serialization.SurrogateSelector selector)
        {
        }
    }

    [Serializable]
    public class SumScript : IProcedure
    {
        public object Apply(string[] arguments)
        {
            int sum = arguments.Sum(int.Parse);
            Console.WriteLine(sum);
            return sum;
        }
    }
}
