// Stand-in for the core search handlers: working replacement. A handler runs its search (synchronously) when Search() is called and keeps the result.
using System;
using System.Data;

namespace BrariVan.Core.Search
{
    public class SearchHandler
    {
        private readonly Func<string, DataSet> _search;

        public SearchHandler(string searchText, Func<string, DataSet> search)
        {
            if (search == null)
            {
                throw new ArgumentNullException("search");
            }
            SearchText = searchText;
            _search = search;
        }

        public string SearchText { get; private set; }

        public bool IsCompleted { get; private set; }

        public bool IsAborted { get; private set; }

        // Null until the search has completed.
        public DataSet Result { get; private set; }

        public event EventHandler Completed;

        public void Search()
        {
            if (IsAborted || IsCompleted)
            {
                return;
            }
            Result = _search(SearchText);
            IsCompleted = true;
            EventHandler handler = Completed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public void AbortSearch()
        {
            if (!IsCompleted)
            {
                IsAborted = true;
            }
        }
    }

    // Watches a handler for its completion (what a wait dialog listens to).
    public class SearchEventHandler
    {
        public SearchEventHandler(SearchHandler searchHandler)
        {
            if (searchHandler == null)
            {
                throw new ArgumentNullException("searchHandler");
            }
            SearchHandler = searchHandler;
            searchHandler.Completed += OnHandlerCompleted;
        }

        public SearchHandler SearchHandler { get; private set; }

        public bool IsCompleted
        {
            get { return SearchHandler.IsCompleted; }
        }

        public event EventHandler Completed;

        private void OnHandlerCompleted(object sender, EventArgs e)
        {
            EventHandler handler = Completed;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
