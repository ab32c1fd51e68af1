// Stand-in for the host's specialised command bases (create, data row, look-up, search): plain stand-in. Each adds only what its add-in subclasses read.
namespace BrariVan.Application.Framework.AOM
{
    public abstract class CreateEntityCommand : ApplicationCommand
    {
        protected CreateEntityCommand(ApplicationModule module)
            : base(module)
        {
        }
    }

    public abstract class OpenLookupTableEntityCommand : ApplicationCommand
    {
        protected OpenLookupTableEntityCommand(ApplicationModule module)
            : base(module)
        {
        }
    }

    // Turns a grid data row (Data) into an entity id or info object; subclasses set _result.
    public abstract class GetEntityFromDataRowCommand : ApplicationCommand
    {
        protected object _result;

        protected GetEntityFromDataRowCommand(ApplicationModule module)
            : base(module)
        {
        }

        // Name of the row field that holds the entity key.
        public string KeyField { get; set; }

        public override object Result
        {
            get { return _result; }
            set { _result = value; }
        }
    }

    // Opens the entity behind a combo box entry: the info object is Data or the first argument.
    public abstract class ComboBoxOpenEntityCommand<TInfo, TEntity> : ApplicationCommand
        where TInfo : class
    {
        protected ComboBoxOpenEntityCommand(ApplicationModule module)
            : base(module)
        {
        }

        public TInfo InfoObject
        {
            get
            {
                TInfo info = Data as TInfo;
                if (info == null && ArgumentList.Count > 0)
                {
                    info = ArgumentList[0] as TInfo;
                }
                return info;
            }
        }
    }

    // Runs a module search: the text is the first argument, else Data; the DataSet goes to Result.
    public abstract class SearchCommand : ApplicationCommand
    {
        protected SearchCommand(ApplicationModule module)
            : base(module)
        {
        }

        public string SearchString
        {
            get
            {
                if (ArgumentList.Count > 0 && ArgumentList[0] is string)
                {
                    return (string)ArgumentList[0];
                }
                return Data as string;
            }
        }
    }
}
