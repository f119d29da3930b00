/*
 * Fills a pet's wellness schedule screen from the parameters passed on navigation, exposing each
 * value as a bindable property whose setter raises change notification through SetProperty.
 * OnNavigatedTo reads optional keys for the benefit list, wellness option, pet name and version,
 * then builds the plan-benefits text from the Account parameter. Activity is raised at the start
 * of that method and cleared at its end.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service.Models;
namespace Sandpiper.ViewModels
{
    public class WellnessScheduleViewModel : BindableBase, INavigationAware
    {
        BrarafenContractsPortalModelPetDetail _petDetail; 
        public BrarafenContractsPortalModelPetDetail PetDetail
        {
            get { return _petDetail; }
            set { SetProperty(ref _petDetail, value); }
        }

        ObservableCollection<BrarafenContractsPortalModelBenefit> _wellnessSchedule;
        public ObservableCollection<BrarafenContractsPortalModelBenefit> WellnessSchedule
        {
            get { return _wellnessSchedule; }
            set { SetProperty(ref _wellnessSchedule, value); }
        }
        
        string _wellnessOption;
        public string WellnessOption
        {
            get { return _wellnessOption; }
            set { SetProperty(ref _wellnessOption, value); }
        }

        string _petName;
        public string PetName
        {
            get { return _petName; }
            set { SetProperty(ref _petName, value); }
        }

        string _wellnessLevelIcon;
        public string WellnessLevelIcon
        {
            get { return _wellnessLevelIcon; }
            set { SetProperty(ref _wellnessLevelIcon, value); }
        }

        string _headerMessage;
        public string HeaderMessage
        {
            get { return _headerMessage; }
            set { SetProperty(ref _headerMessage, value); }
        }

        string _benifitsForPlan;
        public string BenifitsForPlan
        {
            get { return _benifitsForPlan; }
            set { SetProperty(ref _benifitsForPlan, value); }
        }

        string _title;
        public string Title
        {
            get { return _title; }
            set { SetProperty(ref _title, value); }
        }

        public WellnessScheduleViewModel()
        {
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Each optional key is checked before it is read, and its property keeps its previous
        /// value when the key is absent. Account is read without a key check and must hold a pet
        /// detail.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Activity = true;
            if (parameters.ContainsKey("WellnessSchedule"))
            {
                // The value must be a List of benefits for this cast to succeed. It is copied into
                // a new ObservableCollection, so the view binds to a fresh collection on each
                // navigation.
                var benfits = (List<BrarafenContractsPortalModelBenefit>)parameters["WellnessSchedule"];
                WellnessSchedule = new ObservableCollection<BrarafenContractsPortalModelBenefit>(benfits);

            }
            if (parameters.ContainsKey("WellnessOption"))
            {
                WellnessOption = (string)parameters["WellnessOption"];
                // The icon code is derived from the option text, for example "Routine" gives "4".
                WellnessLevelIcon = GetWellnessLevelIcon(WellnessOption);
            }
            if (parameters.ContainsKey("PetName"))
                PetName = (string)parameters["PetName"];
                // This check does not depend on the PetName check above, since only the assignment
                // belongs to that if.
                if (parameters.ContainsKey("Version"))
            {
                string version = (string)parameters["Version"];
                  // Only the exact string "V4" gives "PREVENTIVE"; any other version gives
                  // "WELLNESS".
                  if(version=="V4")
                    Title = "Preventive".ToUpper();
                else
                    Title = "Wellness".ToUpper();
            }
            
            var petDetail = (BrarafenContractsPortalModelPetDetail)parameters["Account"];
            BenifitsForPlan = string.Format(MessageRepository.BenifitsForPlan, petDetail.PolicyPeriod);
            // The header repeats the option, so it stays null if no option was ever passed.
            HeaderMessage = WellnessOption;
                Activity = false;
        }

        #region -------------Properties -----------
        /// <summary>
        /// Busy flag that is true only while OnNavigatedTo runs.
        /// </summary>
        bool _activity;
        public bool Activity
        {
            get { return _activity; }
            set { SetProperty(ref _activity, value); }
        }
        #endregion

        /// <summary>
        /// Matching ignores case, so "Advanced" gives "5". Any level other than prime, standard or
        /// advanced gives "4".
        /// </summary>
        string GetWellnessLevelIcon(string wellnessLevel)
        {
            switch (wellnessLevel.ToLower())
            {
                case "prime":
                case "standard":
                case "advanced":
                    return "5";

                case "basic":
                case "routine":
                    return "4";
                default:
                    return "4";
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            
        }
    }
}
