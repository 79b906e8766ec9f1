/*
 * Answer sets a confirmation prompt can offer, such as yes/no or OK/cancel.
 */
namespace Burners.Widgets {
    public enum ConfirmationType { YesNoAnswer, BooleanAnswer, OkCancelAnswer, ConfirmationAnswer, Ok }
}
