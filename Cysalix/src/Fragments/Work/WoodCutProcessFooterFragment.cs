/*
 * Drives a wizard of step fragments. It keeps an index into an ordered list, shows only the
 * current step's view, and switches the Back, Next and Ready buttons to match the step's position
 * and validity. InitializeWith must be called after this footer's view exists, with the Ready
 * handler and at least one step, because it immediately selects index 0. Each step's
 * HasValidInputChanged re-evaluates the buttons, so Next or Ready appears as soon as the current
 * input becomes valid.
 */
using System.Collections.Generic;

using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Cysalix.Fragments.Work
{
    using Android.Support.V4.App;

    internal sealed class WoodCutProcessFooterFragment : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            var view = inflater.Inflate(Resource.Layout.fragment_woodcutprocess_footer, container, false);
            return view;
        }

        #region PROPERTIES

        private ImageButton BackButton { get { return this.View.FindViewById<ImageButton>(Resource.Id.backButton); } }

        private ImageButton NextButton { get { return this.View.FindViewById<ImageButton>(Resource.Id.nextButton); } }

        private Button ReadyButton { get { return this.View.FindViewById<Button>(Resource.Id.readyButton); } }

        private bool IsFirst
        {
            get { return this._currentFragmentIndex == 0; }
        }

        /// <summary>
        /// With a single step, index 0 is both first and last, so Back and Next stay hidden and
        /// only Ready can appear.
        /// </summary>
        private bool IsLast
        {
            get { return this._currentFragmentIndex == this._fragments.Count - 1; }
        }

        private WoodCutStepFragmentBase CurrentFragment
        {
            // Indexes the list directly, so the index must lie inside _fragments or the lookup
            // throws.
            get { return this._currentFragmentIndex < 0 ? null : this._fragments[this._currentFragmentIndex]; }
        }
        #endregion

        #region METHODS

        public void SelectPreviousFragment()
        {
            if (!this.IsFirst)
            {
                this.SelectFragmentByIndex(this._currentFragmentIndex - 1);
            }
        }

        public void SelectNextFragment()
        {
            if (!this.IsLast)
            {
                this.SelectFragmentByIndex(this._currentFragmentIndex + 1);
            }
        }

        /// <summary>
        /// Hides the old step before moving the index, then shows the new one. On the first call
        /// from InitializeWith the index is already 0, so step 0 is hidden and shown again.
        /// </summary>
        private void SelectFragmentByIndex(int newIndex)
        {
            this.CurrentFragment.View.Visibility = ViewStates.Gone;
            this._currentFragmentIndex = newIndex;
            this.CurrentFragment.View.Visibility = ViewStates.Visible;

            this.RefreshButtonsVisibility();
        }
        #endregion

        /// <summary>
        /// Starts at 0, so the first step is current as soon as InitializeWith adds the steps.
        /// </summary>
        private int _currentFragmentIndex;

        private readonly List<WoodCutStepFragmentBase> _fragments = new List<WoodCutStepFragmentBase>();

        /// <summary>
        /// Each call attaches new handlers and appends the given steps, so a second call would
        /// double both the handlers and the list.
        /// </summary>
        public void InitializeWith(System.EventHandler readyClick, params WoodCutStepFragmentBase[] fragments)
        {
            this.BackButton.Click += (sender, e) => this.SelectPreviousFragment();
            this.NextButton.Click += (sender, e) => this.SelectNextFragment();
            this.ReadyButton.Click += readyClick;

            this._fragments.AddRange(fragments);

            foreach (var fragment in this._fragments)
            {
                fragment.HasValidInputChanged += (sender, e) => this.RefreshButtonsVisibility();
            }

            this.SelectFragmentByIndex(0);
        }

        private void RefreshButtonsVisibility()
        {
            this.BackButton.Visibility = this.IsFirst ? ViewStates.Gone : ViewStates.Visible;
            // Example with three steps at index 1: Back shows, Next shows only while step 1
            // reports valid input, and Ready stays hidden.
            this.NextButton.Visibility = !this.IsLast && this.CurrentFragment.HasValidInput ? ViewStates.Visible : ViewStates.Gone;
            this.ReadyButton.Visibility = this.IsLast && this.CurrentFragment.HasValidInput ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
