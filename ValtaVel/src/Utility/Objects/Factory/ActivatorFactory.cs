namespace ValtaVel.Utility.Objects.Factory
{
    // Use this to instantiate types through System.Activator,
    // passing the given parameters to the matching constructor.
    internal sealed class ActivatorFactory : IFactory
    {
        #region Instance variables

        private readonly System.Type typeToCreate;

        #endregion

        #region Constructor

        public ActivatorFactory(System.Type typeToCreate)
        {
            this.typeToCreate = typeToCreate;
        }

        #endregion

        #region Methods

        public object CreateInstance(object[] parameters)
        {
            // Constructor selection is by the runtime types of the arguments; a null array or an
            // empty array both pick the parameterless constructor.
            return System.Activator.CreateInstance(typeToCreate, parameters);
        }

        #endregion
    }
}
