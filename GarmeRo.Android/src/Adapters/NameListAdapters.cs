/*
 * Builds spinner adapters that show one text per item, taken from a name function that each
 * subclass passes in. The base class keeps the list and the function, and Count, the indexer and
 * GetView all work through them. The item id is simply the row position. Each subclass only
 * chooses which field becomes the text. RowListAdapter turns a number into text, so row number 3
 * shows as "3".
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.Models.WHLot;

namespace GarmeRo.Android.Views.Adapters
{
    /// <summary>
    /// Spinner adapter over a list of items, each row showing the item's name; the indexer gives
    /// that name and GetList the items, in the same order.
    /// </summary>
    public abstract class NameListAdapter<T> : BaseAdapter<string>
    {
        private readonly Context context;
        private readonly List<T> list;
        /// <summary>
        /// The function is called on every indexer read, so the shown text follows the current
        /// field values instead of a cached copy.
        /// </summary>
        private readonly Func<T, string> name;

        protected NameListAdapter(Context context, List<T> list, Func<T, string> name)
        {
            this.context = context;
            // The list is held by reference, and GetList returns that same instance, so edits made
            // through it change Count and the rows after a notify.
            this.list = list;
            this.name = name;
        }

        public List<T> GetList()
        {
            return list;
        }

        public override int Count
        {
            get { return list.Count; }
        }

        /// <summary>
        /// The indexer returns the display text, not the item; to get the item, index GetList()
        /// with the same position.
        /// </summary>
        public override string this[int position]
        {
            get { return name(list[position]); }
        }

        public override long GetItemId(int position)
        {
            // Ids equal positions, so after items are inserted or removed the same id can refer to
            // a different item.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A new row is inflated on every call and convertView is not used. The cast needs the
            // layout's root view to be a TextView.
            TextView row = (TextView)LayoutInflater.From(context).Inflate(Resource.Layout.support_simple_spinner_dropdown_item, parent, false);
            // The text comes through the indexer, so the closed spinner and its dropdown use the
            // same name function.
            row.Text = this[position];
            return row;
        }
    }

    public class CertificationsListAdapter : NameListAdapter<CertificationTypes>
    {
        public CertificationsListAdapter(Context context, List<CertificationTypes> list) : base(context, list, item => item.certificationTypeName)
        {
        }
    }

    public class GradeListAdapter : NameListAdapter<CropProduceStage>
    {
        public GradeListAdapter(Context context, List<CropProduceStage> list) : base(context, list, item => item.cropProduceStageName)
        {
        }
    }

    public class WarehouseAreaListAdapter : NameListAdapter<WarehouseArea>
    {
        public WarehouseAreaListAdapter(Context context, List<WarehouseArea> list) : base(context, list, item => item.warehouseAreaName)
        {
        }
    }

    public class ZoneListAdapter : NameListAdapter<WhLocationZoneDTO>
    {
        public ZoneListAdapter(Context context, List<WhLocationZoneDTO> list) : base(context, list, item => item.warehouseLocationZoneName)
        {
        }
    }

    public class RowListAdapter : NameListAdapter<WhLocationRowDTO>
    {
        public RowListAdapter(Context context, List<WhLocationRowDTO> list) : base(context, list, item => item.warehouseLocationRowNo.ToString())
        {
        }
    }

    public class WarehouseListAdapter : NameListAdapter<WarehouseDTO>
    {
        public WarehouseListAdapter(Context context, List<WarehouseDTO> list) : base(context, list, item => item.warehouseName)
        {
        }
    }

    public class MTNListAdapter : NameListAdapter<MtnDTO>
    {
        public MTNListAdapter(Context context, List<MtnDTO> list) : base(context, list, item => item.mtnid)
        {
        }
    }

    public class AssignableLotListAdapter : NameListAdapter<NewWHLotDisplayIDDTO>
    {
        public AssignableLotListAdapter(Context context, List<NewWHLotDisplayIDDTO> list) : base(context, list, item => item.warehouseLotDisplayId)
        {
        }
    }

    public class BagTypeListAdapter : NameListAdapter<BagTypeDTO>
    {
        public BagTypeListAdapter(Context context, List<BagTypeDTO> list) : base(context, list, item => item.bagTypeName)
        {
        }
    }

    public class ProcessingStageAdapter : NameListAdapter<ProcessingStageDTO>
    {
        public ProcessingStageAdapter(Context context, List<ProcessingStageDTO> list) : base(context, list, item => item.processingStageName)
        {
        }
    }

    public class LotsAdapter : NameListAdapter<ActiveLotDTO>
    {
        public LotsAdapter(Context context, List<ActiveLotDTO> list) : base(context, list, item => item.warehouseLotDisplayId)
        {
        }
    }
}
