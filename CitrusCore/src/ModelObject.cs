using System;

namespace Citrus.Core
{
    public abstract class ModelObject
    {
        private DomainObject _container;

        /// <summary>
        /// The container loads this model at once, from the values it already holds.
        /// </summary>
        protected ModelObject(DomainObject container)
        {
            _container = container;
            ((IDomainObject)container).LoadEntity(this);
        }

        protected void NotifyContainer(object sender, EventArgs e)
        {
            _container.MarkModified();
        }
    }
}
