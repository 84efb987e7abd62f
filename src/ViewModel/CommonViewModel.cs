/*
 * Holds app-wide UI state in one lazily created shared instance: the active UI language with its
 * right-to-left flag, and the page currently shown. Pages are view models kept in a name-keyed
 * cache. NavigateToPage either reuses a cached page or registers a new one, publishes it through
 * ActivePage and ActivePageName, and can drop the page being left from the cache.
 */
using System.Collections.Generic;

using Boomerang.ViewModel.Commands;
using Boomerang.Model;
using System.Windows.Markup;
using System.Windows;
using Boomerang.Model.Entities;
using Boomerang.Common;

namespace Boomerang.ViewModel
{
    public class CommonViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for Current; it is created on the first read of Current and never reset by
        /// this class.
        /// </summary>
        private static CommonViewModel _current;

        private UILanguageDefn _languageDefn;
        private string _activePageName;
        private ViewModelBase _activePage;
        /// <summary>
        /// Page cache keyed by page name; it stays null until the first NavigateToPage call creates
        /// it.
        /// </summary>
        private Dictionary<string, ViewModelBase> _pages;

        private CommonViewModel()
        {
            _languageDefn = null;
        }

        public static CommonViewModel Current
        {
            get
            {
                if (_current == null)
                {
                    _current = new CommonViewModel();
                }

                return _current;
            }
        }

        public UILanguageDefn LanguageDefn
        {
            get { return _languageDefn; }
            set
            {
                // Both notifications are raised because IsRightToLeft is derived from the language
                // definition and has no setter of its own.
                if (_languageDefn != value)
                {
                    this._languageDefn = value;
                    this.OnPropertyChanged("LanguageDefn");
                    this.OnPropertyChanged("IsRightToLeft");
                }
            }
        }

        public bool IsRightToLeft
        {
            get
            {
                return this._languageDefn != null && this._languageDefn.IsRightToLeft;
            }
        }

        public string ActivePageName
        {
            get { return _activePageName; }
            private set
            {
                _activePageName = value;
                this.OnPropertyChanged("ActivePageName");
            }
        }

        public ViewModelBase ActivePage
        {
            get { return _activePage; }
            private set 
            {
                _activePage = value;
                this.OnPropertyChanged("ActivePage");
            }
        }

        /// <summary>
        /// With a null page, pageName must already be cached or the dictionary indexer throws
        /// KeyNotFoundException; with a page, it is cached under pageName, replacing any earlier
        /// entry. Example: PrintViewModel calls NavigateToPage(caller, null, true), which shows the
        /// cached caller and removes the print page's entry.
        /// </summary>
        public void NavigateToPage(string pageName, ViewModelBase page = null, bool disposeCurrentPage = false)
        {
            if (_pages == null)
            {
                _pages = new Dictionary<string, ViewModelBase>();
            }

            // The name is captured before the switch so that the page being left can still be
            // removed afterwards.
            var currentPageName = this.ActivePageName;
            if (page == null)
            {
                this.ActivePage = _pages[pageName];
                this.ActivePageName = pageName;
            }
            else
            {
                if (_pages.ContainsKey(pageName))
                {
                    _pages[pageName] = page;
                }
                else
                {
                    _pages.Add(pageName, page);
                }
                this.ActivePage = page;
                this.ActivePageName = pageName;
            }

            if (disposeCurrentPage && !string.IsNullOrEmpty(currentPageName))
            {
                _pages.Remove(currentPageName);
            }
        }
    }
}
