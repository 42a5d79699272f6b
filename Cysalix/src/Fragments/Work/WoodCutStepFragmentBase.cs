/*
 * Base for the cutting wizard's step fragments. Each step holds the shared Input it edits, reports
 * whether that input is valid, and raises HasValidInputChanged so the footer can update its
 * buttons.
 */
using System;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;

using Cysalix.Data;

namespace Cysalix.Fragments.Work
{
    using Android.Support.V4.App;

    internal abstract class WoodCutStepFragmentBase : Fragment, IFragmentValidatable
    {
        public abstract bool HasValidInput { get; }

        public Input Input { get; private set; }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // Every step starts hidden, and the footer makes only the current step visible.
            this.View.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Derived overrides call this first, as the location step does, so Input is set before
        /// they read it.
        /// </summary>
        public virtual void InitializeWith(Input input)
        {
            if (input == null)
            {
                throw new ArgumentNullException(Util.M4A.Diagnostics.Member.GetName(() => input));
            }
            this.Input = input;
        }

        public event EventHandler HasValidInputChanged;

        /// <summary>
        /// Raises the event only when a handler is attached. The footer subscribes in its
        /// InitializeWith.
        /// </summary>
        protected virtual void OnHasValidInputChanged()
        {
            if (this.HasValidInputChanged != null)
            {
                this.HasValidInputChanged(this, EventArgs.Empty);
            }
        }
    }
}
