using System;
using Burners.Win.Ipc;
using System.ServiceProcess;

namespace Burners.DataServer
{
    /// <summary>
    /// Objeto remoto del servidor de datos.
    /// </summary>
    public class DataServerRemote : MarshalByRefObject, IRemoteObj
    {
        #region IRemoteObj Members

        /// <summary>
        /// Ejecuta un método en el servicio.
        /// </summary>
        /// <param name="methodName">Nombre del método a ejecutar.</param>
        public void Execute(string methodName)
        {
            // Forwards with an empty argument array, so this overload behaves exactly like the
            // params overload called with no arguments.
            Execute(methodName, new object[0]);
        }

        /// <summary>
        /// Ejecuta un método en el servicio.
        /// </summary>
        /// <param name="methodName">Nombre del método a ejecutar.</param>
        /// <param name="args">Argumentos necesarios para ejecutar el método.</param>
        public void Execute(string methodName, params object[] args)
        {
            // Every call through this interface fails, whatever the method name or arguments.
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Consulta un método en el servicio.
        /// </summary>
        /// <param name="methodName">Nombre del método a consultar.</param>
        /// <returns>Los datos devueltos por el método.</returns>
        public object Query(string methodName)
        {
            return Query(methodName, new object[0]);
        }

        /// <summary>
        /// Consulta un método en el servicio.
        /// </summary>
        /// <param name="methodName">Nombre del método a consultar.</param>
        /// <param name="args">Argumentos necesarios para ejecutar el método.</param>
        /// <returns>Los datos devueltos por el método.</returns>
        public object Query(string methodName, params object[] args)
        {
            // Method names are matched exactly and case-sensitively; any other name falls through
            // to the default branch.
            switch (methodName)
            {
                case "TrendsRequest":
                {
                    // A null args array is not checked here and would fail on Length rather than
                    // with this ArgumentException.
                    if (args.Length < 1)
                        throw new ArgumentException("Param (type DateTime) missing", "args");

                    // Throws InvalidCastException if the first argument is not a DateTime; extra
                    // arguments are ignored.
                    var p = (DateTime)args[0];
                    var dataLogger = DataLogger.Instance;
                    // The package is serialized before returning, so the client receives the
                    // serialized form rather than a remote reference.
                    return Kernel.Message.MessageHandler.Serialize(dataLogger.GetTrendsPackage(p));
                }
                default:
                    throw new ArgumentException("Method doesn't exist or it isn't accesible", "methodName");
            }
        }

        #endregion
    }
}
