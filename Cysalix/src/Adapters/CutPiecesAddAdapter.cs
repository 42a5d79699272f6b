/*
 * Feeds an expandable list in which each group is a lumber type and its children are that lumber's
 * order positions. AddLumberGroup inflates and fills every group and child view up front, and the
 * Get* overrides return those same instances without recycling convertView. A map from each child
 * view to its OrderPosition lets click handlers resolve a tapped row through
 * GetOrderPositionOfChildView. OnGroupExpanded collapses the previously expanded group, so at most
 * one group stays open.
 */
using System;
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using Cysalix.Data;
using Cysalix.Data.Extensions;

namespace Cysalix.Adapters {
    internal sealed class CutPiecesAddAdapter : BaseExpandableListAdapter {
        /// <summary>
        /// Kept so OnGroupExpanded can collapse the previously expanded group.
        /// </summary>
        private readonly ExpandableListView _expandableListView;
        /// <summary>
        /// Parallel to _buyersChildViews: index i in both lists belongs to the same lumber group,
        /// because AddLumberGroup appends to each once.
        /// </summary>
        private readonly List<View> _lumberGroupViews;
        private readonly List<View[]> _buyersChildViews;
        /// <summary>
        /// Keyed by the exact view instance, so only rows created by AddLumberGroup resolve.
        /// </summary>
        private readonly Dictionary<View, OrderPosition> _childViewToOrderPositionMappings;

        /// <summary>
        /// -1 means no group has been expanded yet.
        /// </summary>
        private int _lastExpandedGroupPosition;

        /// <summary>
        /// Throws KeyNotFoundException for a view that this adapter did not inflate.
        /// </summary>
        public OrderPosition GetOrderPositionOfChildView( View buyersChildView ) {
            return _childViewToOrderPositionMappings[buyersChildView];
        }

        public CutPiecesAddAdapter( ExpandableListView expandableListView ) {
            if ( expandableListView == null ) {
                throw new ArgumentNullException( Util.M4A.Diagnostics.Member.GetName( () => expandableListView ) );
            }

            _expandableListView = expandableListView;
            _lumberGroupViews = new List<View>();
            _buyersChildViews = new List<View[]>();
            _childViewToOrderPositionMappings = new Dictionary<View, OrderPosition>();
            _lastExpandedGroupPosition = -1;
        }

        /// <summary>
        /// The group's quantity is the solid-cubic-meter sum of the cut pieces of the given order
        /// positions that match this lumber.
        /// </summary>
        public void AddLumberGroup( Lumber lumber, IEnumerable<OrderPosition> orderPositions, LayoutInflater layoutInflater ) {
            var lumberGroup = layoutInflater.Inflate( Resource.Layout.HLmbrWithCount, null );
            lumberGroup.FindViewById<ImageView>( Resource.Id.imgLumber ).SetImageResource( lumber.ToTreeGroupResourceDrawableId() );
            lumberGroup.FindViewById<TextView>( Resource.Id.tvLumberLumber ).Text = lumber.ToString();
            lumberGroup.FindViewById<TextView>( Resource.Id.tvLumberQuantity ).Text = orderPositions.ToFormattedSolidCubicMeterString( lumber );
            _lumberGroupViews.Add( lumberGroup );

            var buyersChilds = new List<View>();

            foreach ( var orderPosition in orderPositions ) {
                var buyerChild = layoutInflater.Inflate( Resource.Layout.HLmbrBuyer, null );

                // ITEM HIDDEN IF NOT EXISTING
                if ( orderPosition.OrderNumber == null || orderPosition.OrderNumber.Length == 0 ) {
                    buyerChild.FindViewById<TableRow>( Resource.Id.tblRowLumberOrderNumber ).Visibility = ViewStates.Gone;
                }
                else {
                    buyerChild.FindViewById<TextView>( Resource.Id.tvLumberOrderNumber ).Text = orderPosition.OrderNumber;
                }

                buyerChild.FindViewById<TextView>( Resource.Id.tvLumberQuantity ).Text = orderPosition.ToFormattedSolidCubicMeterString();
                buyerChild.FindViewById<TextView>( Resource.Id.tvLumberBuyer ).Text = orderPosition.Buyer.ToString();
                buyerChild.FindViewById<TextView>( Resource.Id.tvLumberGoodGrade ).Text = orderPosition.GoodsGrades.ToStringByResources();
                buyerChild.FindViewById<TextView>( Resource.Id.tvLumberSize ).Text = orderPosition.SizeGrade.ToFormattedAbbreviationFromToString();
                buyersChilds.Add( buyerChild );
                _childViewToOrderPositionMappings.Add( buyerChild, orderPosition );
            }

            // Added after the loop so the child array takes the same index as the group view added
            // above.
            _buyersChildViews.Add( buyersChilds.ToArray() );

        }

        /// <summary>
        /// Example: with group 0 open, expanding group 2 collapses 0 and records 2; expanding an
        /// already recorded group collapses nothing.
        /// </summary>
        public override void OnGroupExpanded( int groupPosition ) {
            if ( groupPosition != _lastExpandedGroupPosition ) {
                _expandableListView.CollapseGroup( _lastExpandedGroupPosition );
            }
            base.OnGroupExpanded( groupPosition );
            _lastExpandedGroupPosition = groupPosition;
        }

        #region Overrides of BaseExpandableListAdapter

        /// <summary>
        /// Returns the prebuilt views, so each position always maps to one fixed instance.
        /// </summary>
        public override Java.Lang.Object GetChild( int groupPosition, int childPosition ) {
            return _buyersChildViews[groupPosition][childPosition];
        }

        /// <summary>
        /// Ids are plain positions; this suffices for HasStableIds because groups and children are
        /// only ever appended, never removed or reordered.
        /// </summary>
        public override long GetChildId( int groupPosition, int childPosition ) {
            return childPosition;
        }

        public override View GetChildView( int groupPosition, int childPosition, bool isLastChild, View convertView, ViewGroup parent ) {
            return _buyersChildViews[groupPosition][childPosition];
        }

        public override int GetChildrenCount( int groupPosition ) {
            return _buyersChildViews[groupPosition].Length;
        }

        public override Java.Lang.Object GetGroup( int groupPosition ) {
            return _lumberGroupViews[groupPosition];
        }

        public override long GetGroupId( int groupPosition ) {
            return groupPosition;
        }

        public override View GetGroupView( int groupPosition, bool isExpanded, View convertView, ViewGroup parent ) {
            return _lumberGroupViews[groupPosition];
        }

        public override int GroupCount {
            get { return _lumberGroupViews.Count; }
        }

        public override bool HasStableIds {
            get { return true; }
        }

        /// <summary>
        /// Every child is selectable, so child clicks reach the list's listener.
        /// </summary>
        public override bool IsChildSelectable( int groupPosition, int childPosition ) {
            return true;
        }

        #endregion
    }
}
