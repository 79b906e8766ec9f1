namespace Burners.Widgets {
    /// <summary>
    /// Represents a generic item to use with combos, list controls, etc.
    /// </summary>
    public sealed class Item {

        /// <summary>
        /// Constructs a new Item object.
        /// </summary>
        /// <param name="name">An item name.</param>
        /// <param name="value">An item value.</param>
        public Item(string name, object value) {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// The name of the item.
        /// </summary>
        public string Name;
        
        /// <summary>
        /// The value of the item.
        /// </summary>
        public object Value;

        /// <summary>
        /// Returns the item name.
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            // List and combo controls display an item through ToString, so Name is the visible
            // text.
            return Name;
        }
        /// <summary>
        /// Two items are equal only when both Name and Value match by their own Equals.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj != null) {
                Item item = (obj as Item);
                if (item != null) {
                    if (object.Equals(Name, item.Name) && object.Equals(Value, item.Value)) {
                        return true;
                    }
                }
            }
            return false;
        }

    }
}
