/*
 * Builds a fresh operation-costs model on each read: a Composite with version, status and
 * timestamp properties, a CostFactors collection of twelve double factors starting at zero, and a
 * CostPerTon flag that starts as false.
 */
using System;
using Kernel.Message;

namespace Burners.Model
{
    public class OperationCostsModel
    {
        #region Attributes

        public const string ModelName = "OperationCostsModel";

        /// <summary>
        /// Stored as the model's "ModelVersion" property.
        /// </summary>
        private const short OperationCostsModelVersion = 2;

        #endregion

        #region Constructors

        private OperationCostsModel() { }

        #endregion

        #region Properties

        /// <summary>
        /// Each read builds a new instance, so callers can change the returned model without
        /// affecting later reads.
        /// </summary>
        public static Composite Model
        {
            get 
            {
                Composite model = new Composite(ModelName);

                model.Properties.Add("ModelVersion", OperationCostsModelVersion);
                model.Properties.Add("Status", (short)0);
                model.Properties.Add("TimeStamp", default(DateTime));

                model.Add("CostFactors", CostFactors);
                // CostPerTon is a property of the root composite, not one of the cost factors, so
                // GetAll lists it at the top level next to ModelVersion.
                model.Properties.Add("CostPerTon", false);

                return model; 
            }
        }

        /// <summary>
        /// Each factor is declared as Double with an initial value of 0. A new collection is
        /// returned on every read.
        /// </summary>
        public static Collection CostFactors
        {
            get
            {
                Collection collection = new Collection("CostFactors");
                collection.Add("MWh", typeof(Double), (double)0);
                collection.Add("O2", typeof(Double), (double)0);
                collection.Add("Gas", typeof(Double), (double)0);
                collection.Add("ChargeCarb", typeof(Double), (double)0);
                collection.Add("TopFeedCarb", typeof(Double), (double)0);
                collection.Add("CarbInj", typeof(Double), (double)0);
                collection.Add("LimeCharge", typeof(Double), (double)0);
                collection.Add("TopFeedLime", typeof(Double), (double)0);
                collection.Add("LimeInj", typeof(Double), (double)0);
                collection.Add("DoloCharge", typeof(Double), (double)0);
                collection.Add("TopFeedDolo", typeof(Double), (double)0);
                collection.Add("DoloInj", typeof(Double), (double)0);

                return collection;
            }
        }

        #endregion
    }
}
