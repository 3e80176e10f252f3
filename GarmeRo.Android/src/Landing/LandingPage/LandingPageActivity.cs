/*
 * Hosts the side menu and the centre area of the warehouse screens, and holds the lot data that
 * those screens hand to each other. The menu list comes from NavBarService. A tap on a menu entry,
 * or the start of the activity, calls ListItemClicked, which clears every earlier screen and back
 * stack entry and shows that entry's screen in dataContent. The getters, setters and public
 * properties are plain storage: one screen sets a value and a later one reads it. For example, the
 * scanner sets the lot display id and the merge screen sets the latest lot status.
 */
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using GarmeRo.Android.Contracts.NewLot;
using GarmeRo.Android.Views.Adapters;
using GarmeRo.Android.Views.Landing.LotProcesses;
using GarmeRo.Android.Views.MergeLot.MergeOrSplitSelection;
using GarmeRo.Android.Views.Settings.LandingPage;
using GarmeRo.Models;
using GarmeRo.Models.Blending;
using GarmeRo.Models.Disptach;
using GarmeRo.Models.LotsForMergeAndSplit;
using GarmeRo.Models.Master;
using GarmeRo.Models.Quality;
using GarmeRo.ServiceImpl.Master;
using Fragment = Android.Support.V4.App.Fragment;

namespace GarmeRo.Android.Views.Landing.LandingPage
{
    /// <summary>
    /// Home of warehouse users: the side menu of lot operations and the screens of the lot flows,
    /// which share their state through this activity.
    /// </summary>
    [Activity(Label = "VEGA")]
    public class LandingPageActivity : AppCompatActivity, NewLotContract, DryingContract, INavItemClick
    {
        /// <summary>
        /// Row of the lot list last opened in the lots-in-processing list.
        /// </summary>
        public static int listItemPosition;

        private NavAdapter navAdapter;
        /// <summary>
        /// Starts as a new object, so GetWhLotDTO returns a value before any setter runs;
        /// dispatchLot below is set up the same way.
        /// </summary>
        private SaveWHLotDTO whLotDTO = new SaveWHLotDTO();
        private string certificationTypeName;
        private string gradeName;
        private string warehouseAreaName;
        private string warehouseSubAreaName;
        /// <summary>
        /// Empty until a scan or another screen sets it, so readers get "" rather than null.
        /// </summary>
        private string wHLOTDisplayId = "";
        private DispatchLotDTO dispatchLot = new DispatchLotDTO();
        private LatestLotStatus latestLotStatus;
        private BlendingDINResponseDTO blendingDINResponseDTO;
        private List<BlendingDINResponseDTO> warehouseDisplayDTO;

        /// <summary>
        /// Centre fragments are appended here when ListItemClicked and other screens place them.
        /// </summary>
        public List<Fragment> activeCenterFragments { get; set; } = new List<Fragment>();
        public int currentProcessingStageId { get; set; }
        public WHLotLatestStatusDTO wHLotLatestStatusDTO { get; set; }
        public bool isRecievingScan { get; set; }
        /// <summary>
        /// Starts true; the other properties start at their type's default.
        /// </summary>
        public bool isLotLevel { get; set; } = true;
        public List<GradeDTO> gradeDTOList { get; set; }
        public List<SaveWHLotProcessingDTO> lotProcessingDTOList { get; set; }
        public int sortingLotSelected { get; set; }
        public List<MergeSplitLotsDTO> mergeLotList { get; set; }
        public MergeSplitLotsDTO splitLotDTO { get; set; }
        public MergeSplitLotsDTO splitDTO { get; set; }
        public int numberOfSplitLots { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.LandingPageLayout);
            RecyclerView navList = FindViewById<RecyclerView>(Resource.Id.navList);
            navList.SetLayoutManager(new LinearLayoutManager(this));
            navAdapter = new NavAdapter(this, NavBarService.GetMenuList(), this);
            navList.SetAdapter(navAdapter);
            // Opens the first menu entry on start. navAdapter must already be set, because
            // ListItemClicked writes its selection.
            ListItemClicked(0);
        }

        public void OnNavItemClick(int position, NavBarItem navBarItem)
        {
            ListItemClicked(position);
        }

        /// <summary>
        /// Opens the menu entry at this position in place of whatever flow is on screen.
        /// </summary>
        public void ListItemClicked(int position)
        {
            navAdapter.currentSelection = position;
            // Redraws the menu so that the highlighted row moves to the new position.
            navAdapter.NotifyDataSetChanged();
            // The entry is looked up by its display name; position must be a valid index into the
            // menu list.
            string name = NavBarService.GetMenuList()[position].name;
            Fragment fragment = null;
            // For example, an entry named "Settings" opens SettingsLandingFragment. Any name other
            // than the two checked here opens LotProcessesFragment with that position.
            if (name == "Lot Management")
            {
                fragment = new MethodSelectionFragment();
            }
            else if (name == "Settings")
            {
                fragment = new SettingsLandingFragment();
            }
            else
            {
                fragment = new LotProcessesFragment(position);
            }
            if (fragment == null)
            {
                return;
            }
            // Popping every entry at once means Back cannot return into the flow that was open
            // before the menu tap.
            while (SupportFragmentManager.BackStackEntryCount > 0)
            {
                SupportFragmentManager.PopBackStackImmediate();
            }
            var transaction = SupportFragmentManager.BeginTransaction();
            // Every fragment the manager holds is removed, including ones placed outside
            // dataContent, so no screen of the previous flow stays attached.
            foreach (Fragment shown in SupportFragmentManager.Fragments)
            {
                transaction.Remove(shown);
            }
            transaction.Replace(Resource.Id.dataContent, fragment);
            activeCenterFragments.Add(fragment);
            transaction.Commit();
        }

        public SaveWHLotDTO GetWhLotDTO()
        {
            return whLotDTO;
        }

        public void SetWhLotDTO(SaveWHLotDTO saveWHLotDTO)
        {
            whLotDTO = saveWHLotDTO;
        }

        public string GetCertificationTypeName()
        {
            return certificationTypeName;
        }

        public void SetCertificationTypeName(string certificationTypeName)
        {
            this.certificationTypeName = certificationTypeName;
        }

        public string GetGradeName()
        {
            return gradeName;
        }

        public void SetGradeName(string gradeName)
        {
            this.gradeName = gradeName;
        }

        public string GetWarehouseAreaName()
        {
            return warehouseAreaName;
        }

        public void SetWarehouseAreaName(string warehouseAreaName)
        {
            this.warehouseAreaName = warehouseAreaName;
        }

        public string GetWarehouseSubAreaName()
        {
            return warehouseSubAreaName;
        }

        public void SetWarehouseSubAreaName(string warehouseSubAreaName)
        {
            this.warehouseSubAreaName = warehouseSubAreaName;
        }

        public string GetWHLOTDisplayId()
        {
            return wHLOTDisplayId;
        }

        /// <summary>
        /// DHScanFragment stores the trimmed scanned code here.
        /// </summary>
        public void SetWHLOTDisplayId(string wHLOTDisplayId)
        {
            this.wHLOTDisplayId = wHLOTDisplayId;
        }

        public DispatchLotDTO getDispatchLot()
        {
            return dispatchLot;
        }

        public void SetDispatchLot(DispatchLotDTO dispatchLot)
        {
            this.dispatchLot = dispatchLot;
        }

        public LatestLotStatus getLatestLotStatus()
        {
            return latestLotStatus;
        }

        public void SetLatestLotStatus(LatestLotStatus latestLotStatus)
        {
            // The merge screen stores the merged lot's status here before it opens its success
            // screen.
            this.latestLotStatus = latestLotStatus;
        }

        public BlendingDINResponseDTO getBlendingDINResponseDTO()
        {
            return blendingDINResponseDTO;
        }

        public void SetBlendingDINResponseDTO(BlendingDINResponseDTO blendingDINResponseDTO)
        {
            this.blendingDINResponseDTO = blendingDINResponseDTO;
        }

        public List<BlendingDINResponseDTO> getWarehouseDisplayDTO()
        {
            return warehouseDisplayDTO;
        }

        public void SetWarehouseDisplayDTO(List<BlendingDINResponseDTO> warehouseDisplayDTO)
        {
            this.warehouseDisplayDTO = warehouseDisplayDTO;
        }
    }
}
