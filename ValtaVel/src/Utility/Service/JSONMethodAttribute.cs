/*
 * Marks methods with an optional description and records whether a value was ever assigned, so a
 * description explicitly set to null or empty can be told apart from one never set.
 */
namespace ValtaVel.Utility.Service
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class JSONMethodAttribute : System.Attribute
    {
        private string _description;
        private bool _descriptionSpecified;
        public string Description
        {
            get
            {
                // A null description reads as an empty string, so callers never get null here.
                return this._description ?? string.Empty;
            }
            set
            {
                this._description = value;
                // Set on every assignment, including null, and never cleared afterwards.
                this._descriptionSpecified = true;
            }
        }
        internal bool DescriptionSpecified
        {
            get
            {
                return this._descriptionSpecified;
            }
        }
    }
}
