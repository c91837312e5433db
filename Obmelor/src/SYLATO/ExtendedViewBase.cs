using System.Collections.Generic;
using System.Windows.Forms;

namespace Obmelor.SYLATO
{
    /// <summary>
    /// Base of the extended (EXIO) views built in code: each gives its tab name and model view;
    /// the binding sources it adds to Bindings are suspended and resumed by its presenter.
    /// </summary>
    public abstract class ExtendedViewBase : UserControl, IConfigurationControl
    {
        protected readonly List<BindingSource> _bindings = new List<BindingSource>();

        public abstract string TabName { get; }

        public IList<BindingSource> Bindings
        {
            get { return _bindings.AsReadOnly(); }
        }

        public virtual void RefreshView()
        {
            Refresh();
        }

        public abstract ConfigurationModelView CreateModelView(IList<ConfigurationData> model);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _bindings.ForEach(b => b.Dispose());
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The model view of a view that only hosts other views: it has no data of its own.
    /// </summary>
    public class ContainerModelView : ConfigurationModelView
    {
        public ContainerModelView(IList<ConfigurationData> modelData)
            : base(modelData)
        {
        }

        protected override void CreateData(params object[] args)
        {
        }
    }
}
