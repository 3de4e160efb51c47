namespace GarsaRex
{
    /// <summary>
    /// Equality uses both Data and Description, so IndexOf finds an item only when its display text
    /// matches too.
    /// </summary>
    class ComboData
    {
        public int Data;
        public string Description;
        public ComboData(int new_data, string new_description)
        {
            Data = new_data;
            Description = new_description;
        }
        /// <summary>
        /// Equal items share Data, so hashing on Data alone keeps GetHashCode consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return Data;
        }
        public override bool Equals(object obj)
        {
            //Check for null and compare run-time types.
            if (obj == null)
            {
                return false;
            }

            ComboData cd = obj as ComboData;
            // Check for null here since the "as" operator can return null if it couldn't cast to ComboData.
            if (cd == null)
            {
                return false;
            }
            return (Data == cd.Data) && (Description == cd.Description);
        }
        public bool Equals(ComboData d)
        {
            //Check for null
            if (d == null)
            {
                return false;
            }

            return (Data == d.Data) && (Description == d.Description);
        }
        public override string ToString()
        {
            // The combo box shows this text for each item.
            return Description;
        }
    }
}
