/*
 * Supplies main-screen fragments and their titles to a pager, in the order in which Add registers
 * them. GetItem and GetTitle read the same entry at a given position, so the title always matches
 * its fragment.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Support.V4.App;
using Cysalix.Data.Extensions;
using Cysalix.ViewPagerIndicators;

namespace Cysalix.Adapters {
    internal sealed class MainFragmentPagerAdapter : FragmentPagerAdapter, TitleProvider {
        private readonly Dictionary<Android.Support.V4.App.Fragment, string> PAGES = new Dictionary<Android.Support.V4.App.Fragment, string>();

        public MainFragmentPagerAdapter( FragmentManager fm ) : base( fm ) { }

        public override int Count {
            get { return PAGES.Count; }
        }

        public override Android.Support.V4.App.Fragment GetItem( int position ) {
            return PAGES.ElementAt( position ).Key;
        }

        public string GetTitle( int position ) {
            return PAGES.ElementAt( position ).Value;
        }

        public void Add( Android.Support.V4.App.Fragment fragment, string title ) {
            // A fragment can be added only once; Dictionary.Add throws ArgumentException for a
            // duplicate key.
            PAGES.Add( fragment, title );
        }
    }
}
