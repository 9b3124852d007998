using SyneTor.Constants;
using System;


namespace SyneTor.Model
{
    /// <summary>
    /// Search filter button data; equality compares all four fields.
    /// </summary>
    public class FilterItem
    {
        public String ImageName { get; set; }
        public String SelectedImageName { get; set; }
        public String Name { get; set; }
        public SearchConstants.Filter FilterType { get; set; }

		/// <summary>
		/// Overrides for Equal operator to compare property objects
		/// </summary>
		/// <param name="obj">Object to be compared</param>
		/// <returns>Returns true if both objects are same</returns>
        public override bool Equals(object obj)
        {
            FilterItem filterItemObject = obj as FilterItem;
            if (filterItemObject == null)
            {
                return false;
            }
            return this.ImageName == filterItemObject.ImageName &&
                   this.SelectedImageName == filterItemObject.SelectedImageName &&
                   this.Name == filterItemObject.Name &&
                   this.FilterType == filterItemObject.FilterType;
        }
    }
}
