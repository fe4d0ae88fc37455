/*
 * Runs a procedure stored in binary form as the "VMCode" manifest resource, passing the
 * command-line arguments to it as strings. The formatter gets proxy surrogates before
 * deserializing, and the result is printed only when it reports an exception.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using ExprObjModel;
using ExprObjModel.Procedures;

public sealed class Program
{
    public static void Main(string[] args)
    {
        TopLevelEnvironment environment = new TopLevelEnvironment();
        environment.ImportSchemeFunctions(typeof(ProxyDiscovery).Assembly);
        
        BinaryFormatter formatter = new BinaryFormatter();
        SurrogateSelector selector = new SurrogateSelector();
        // The selector must be attached to the formatter before Deserialize runs, so that proxy
        // objects in the stream can be rebuilt.
        ProxyGenerator.AddProxySurrogates(selector);
        formatter.SurrogateSelector = selector;

        DoerResult result = Doer.ApplyToStrings(new GlobalState(), 
            (IProcedure)formatter.Deserialize(typeof(Program).Assembly.GetManifestResourceStream("VMCode")), args);
        
        // A result that is not an exception prints nothing.
        if (result.IsException)
        {
            System.Console.WriteLine();
            System.Console.WriteLine("***** Exception *****");
            System.Console.WriteLine();
            System.Console.WriteLine(result.Result);
        }
    }
}
