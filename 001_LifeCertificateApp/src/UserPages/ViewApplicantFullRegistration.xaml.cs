/*
 * Runs a multi-step applicant registration page: tabMain steps from 0 to 4, and step 3 holds a
 * nested tabDocuments pager with indexes 0 to 8. Date-of-birth, purpose, local-resident and
 * expiry-type events write flags on ViewModel.GuardianVM. The Next and Previous handlers read
 * those flags and the age from dtDOB.Text to pick the next tab, so minors pass through main tab 2
 * and document tab 5, while adults skip tab 2 and use document tab 4. Document tab 1 checks the
 * disability percentage and puts a benefit note in a bottom sheet, and a separate handler fills
 * bank labels from an IFSC lookup. Every tab change is queued through Dispatcher.Dispatch, most
 * document-tab ones after a 100 ms delay.
 */
using LifeCertificateApp.ViewModels;
using LifeCertificateClass;
using LifeCertificateClass.Master;
using LifeCertificateClass.Master.Plain;
using Purpose = LifeCertificateClass.Master.Plain.Purpose;
using Syncfusion.Maui.Buttons;
using Syncfusion.Maui.Inputs;

using Syncfusion.Maui.Toolkit.Shimmer;

namespace LifeCertificateApp.UserPages;



public partial class ViewApplicantFullRegistration : ContentPage, IPageLifecycleAware
{
    /// <summary>
    /// Full purpose list that dtDOB_ValueChanged filters by DepartmentName into cmbPurpose; when it
    /// is empty, both filters give an empty list and nothing is pre-selected.
    /// </summary>
    private List<Purpose> _Purposes = new List<Purpose>();
    /// <summary>
    /// Purpose currently chosen in cmbPurpose; it becomes null when the selected item is not a
    /// Purpose.
    /// </summary>
    private Purpose SelectedPurpose;
    /// <summary>
    /// Splits purposes by age whenever the date of birth changes: an adult hides the guardian
    /// section and gets the Adult purposes with the first pre-selected, a minor shows the guardian
    /// section and gets the Minor purposes with nothing selected.
    /// </summary>
    private void dtDOB_ValueChanged(object sender, MaskedEntryValueChangedEventArgs e)
    {
        // The same Is18OrOlder test later picks the main-tab route, so changing the date also
        // changes which guardian and document tabs are visited.
        if (Is18OrOlder(e.NewValue.ToString()))
        {
            ViewModel.GuardianVM.IsGuardianVisible = false;
            ViewModel.GuardianVM.IsAdult = true;
            List<Purpose> filteredPurposes = _Purposes.Where(p => p.DepartmentName == "Adult").ToList();
            cmbPurpose.ItemsSource = filteredPurposes;
            if (filteredPurposes.Any())
            {
                cmbPurpose.SelectedItem = filteredPurposes.First();
            }
        }
        else
        {
            ViewModel.GuardianVM.IsGuardianVisible = true;
            ViewModel.GuardianVM.IsAdult = false;
            // Nothing is pre-selected for minors; ButtonNextPage1 refuses to move on while
            // SelectedIndex is -1, so a purpose must be picked by hand.
            List<Purpose> filteredPurposes = _Purposes.Where(p => p.DepartmentName == "Minor").ToList();
            cmbPurpose.ItemsSource = filteredPurposes;
        }
    }




    /// <summary>
    /// Sets which extra document the pager asks for: a local resident needs the tab behind
    /// BonafiedRequired only for the Scholarship purpose and never the NOC tab, while a
    /// non-resident always gets NOCRequired and never BonafiedRequired.
    /// </summary>
    private void chkLocalResident_CheckedChanged(object sender, StateChangedEventArgs e)
    {
        // IsChecked is a nullable bool; a null state matches neither branch and leaves both flags
        // as they were.
        if (e.IsChecked == true)
        {

            // Compares the combo's display text, whereas cmbPurpose_SelectionChanged compares the
            // selected Purpose's PurposeName; both need the exact string Scholarship.
            if (cmbPurpose.Text == "Scholarship")
            {
                ViewModel.GuardianVM.BonafiedRequired = true;
                ViewModel.GuardianVM.NOCRequired = false;
            }
            else
            {
                ViewModel.GuardianVM.BonafiedRequired = false;
                ViewModel.GuardianVM.NOCRequired = false;
            }

        }
        else if (e.IsChecked == false)
        {
            ViewModel.GuardianVM.BonafiedRequired = false;
            ViewModel.GuardianVM.NOCRequired = true;
            Task.Delay(50);
        }
    }

    /// <summary>
    /// Keeps BonafiedRequired in step when the purpose changes after the checkbox was set: true
    /// only for Scholarship with chkLocalResident checked. NOCRequired is left to the checkbox
    /// handler.
    /// </summary>
    private void cmbPurpose_SelectionChanged(object sender, Syncfusion.Maui.Inputs.SelectionChangedEventArgs e)
    {
        object selectedItem = cmbPurpose.SelectedItem;
        // A null selection leaves BonafiedRequired unchanged; only a selected item that is not a
        // Purpose resets it to false.
        if (selectedItem != null)
        {
            SelectedPurpose = selectedItem as Purpose;
            if (SelectedPurpose != null)
            {
                if (SelectedPurpose.PurposeName == "Scholarship")
                {
                    if (chkLocalResident.IsChecked == true)
                    {
                        ViewModel.GuardianVM.BonafiedRequired = true;
                    }
                    else
                    {
                        ViewModel.GuardianVM.BonafiedRequired = false;
                    }
                }
                else
                {
                    ViewModel.GuardianVM.BonafiedRequired = false;
                }
            }
            else
            {
                ViewModel.GuardianVM.BonafiedRequired = false;
            }
        }
    }

    /// <summary>
    /// Gate for leaving tab 0: the date must parse exactly as dd/MM/yyyy, so 5/3/2001 and
    /// 31/02/2001 both fail, the age must not exceed 100, and a purpose must be selected.
    /// </summary>
    private async void ButtonNextPage1_Clicked(object sender, EventArgs e)
    {
        if (!DateTime.TryParseExact(dtDOB.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _))
        {
            await AlertHelper.ShowMessage("Invalid Date of Birth. Please enter a valid date in dd/MM/yyyy format.", MessageType.Error);
            return;
        }
        // GetAgeInYears runs only after the exact parse has succeeded, so it always receives
        // dd/MM/yyyy text.
        if (GetAgeInYears(dtDOB.Text) > 100)
        {
            await AlertHelper.ShowMessage("Invalid Date of Birth. Please Check!!!", MessageType.Error);
            return;
        }
        if (cmbPurpose.SelectedIndex == -1)
        {
            await AlertHelper.ShowMessage("Please Select Purpose!!!", MessageType.Error);
            return;
        }
        // The move to tab 1 is queued on the dispatcher and takes effect after this handler
        // returns.
        Dispatcher.Dispatch(() =>
        {
            tabMain.SelectedIndex = 1;

        });
    }

    private void ButtonPreviousPage2_Clicked(object sender, EventArgs e)
    {
        Dispatcher.Dispatch(() =>
        {
            tabMain.SelectedIndex = 0;

        });
    }

    /// <summary>
    /// Tab 1 cannot be left until isFace is true. Minors then go to guardian tab 2; adults skip it
    /// and go straight to documents tab 3.
    /// </summary>
    private async void ButtonNextPage2_Clicked(object sender, EventArgs e)
    {
        if (isFace == false)
        {
            await AlertHelper.ShowMessage("No Face Detected!!!", MessageType.Info);
            ShimmerLoading.IsVisible = false;
            return;
        }
        if (!Is18OrOlder(dtDOB.Text))
        {
            Dispatcher.Dispatch(() =>
            {
                tabMain.SelectedIndex = 2;

            });
        }
        else
        {
            Dispatcher.Dispatch(() =>
            {
                tabMain.SelectedIndex = 3;
            });
        }
    }

    private void ButtonPreviousPage3_Clicked(object sender, EventArgs e)
    {
        Dispatcher.Dispatch(() =>
        {
            tabMain.SelectedIndex = 1;

        });
    }

    /// <summary>
    /// Tab 2 is reached only by minors, so its Next always continues to documents tab 3.
    /// </summary>
    private void ButtonNextPage3_Clicked(object sender, EventArgs e)
    {
        Dispatcher.Dispatch(() =>
        {
            tabMain.SelectedIndex = 3;

        });
    }
    /// <summary>
    /// Only the Permanent Disability expiry type clears IsCardExpire; any other type sets it, and a
    /// null or non-ExpiryType selection clears it.
    /// </summary>
    private void cmbExpiryType_SelectionChanged(object sender, Syncfusion.Maui.Inputs.SelectionChangedEventArgs e)
    {
        ExpiryType SelectedExpiryType = cmbExpiryType.SelectedItem as ExpiryType;
        if (SelectedExpiryType != null)
        {
            if (SelectedExpiryType.ExpiryTypeName == "Permanent Disability")
            {
                ViewModel.GuardianVM.IsCardExpire = false;
            }
            else
            {
                ViewModel.GuardianVM.IsCardExpire = true;
            }
        }
        else
        {
            ViewModel.GuardianVM.IsCardExpire = false;
        }
    }


    /// <summary>
    /// Walks the document pager backwards along the route the Next handler takes forwards: tabs 2
    /// and 3 both return to 1, tabs 4 and 5 return to 2, 3 or 1 depending on the required-document
    /// flags, and tab 6 returns to 4 or 5 by age.
    /// </summary>
    private void ButtonPreviousPage4_Clicked(object sender, EventArgs e)
    {
        // SelectedIndex is held as a double; the int case labels convert to double, so an index of
        // 3 matches case 3.
        double selectedDocumentIndex = tabDocuments.SelectedIndex;
        switch (selectedDocumentIndex)
        {
            case 0:
                {
                    // Each move is queued on the dispatcher, waits 100 ms, then is posted again to
                    // the main thread, so the tab change lands some time after the handler
                    // returns.
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            // Back the way the forward route came: minors through the guardian tab.
                            tabMain.SelectedIndex = Is18OrOlder(dtDOB.Text) ? 1 : 2;
                        });
                    });
                    break;
                }
            case 1:
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabDocuments.SelectedIndex = 0;
                        });
                    });
                    break;
                }
            case 2:
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabDocuments.SelectedIndex = 1;
                        });
                    });
                    break;
                }
            case 3:
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            // The NOC tab goes back to tab 1, not tab 2, because the forward route
                            // reaches tab 3 straight from tab 1.
                            tabDocuments.SelectedIndex = 1;
                        });
                    });
                    break;
                }

            case 4:
                {
                    // BonafiedRequired is tested before NOCRequired, the same priority the forward
                    // route from tab 1 uses, so the back step lands on the tab that was actually
                    // visited.
                    if (ViewModel.GuardianVM.BonafiedRequired == true)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 2;
                            });
                        });
                    }
                    else if (ViewModel.GuardianVM.NOCRequired == true)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 3;
                            });
                        });
                    }
                    else
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 1;
                            });
                        });
                    }
                    break;
                }
            case 5:
                {
                    if (ViewModel.GuardianVM.BonafiedRequired == true)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 2;
                            });
                        });
                    }
                    else if (ViewModel.GuardianVM.NOCRequired == true)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 3;
                            });
                        });
                    }
                    else
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 1;
                            });
                        });
                    }
                    break;
                }

            case 6:
                {
                    // Tab 6 is reached from tab 5 by minors and from tab 4 by adults, so the age
                    // picks the way back.
                    int age = GetAgeInYears(dtDOB.Text);
                    if (age < 18)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 5;
                            });
                        });
                    }
                    else
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 4;
                            });
                        });
                    }
                    break;
                }
            case 7:
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabDocuments.SelectedIndex = 6;
                        });
                    });
                    break;
                }

            case 8:
                {
                    // Unlike the other steps, this move is dispatched without the 100 ms delay.
                    Dispatcher.Dispatch(() =>
                    {
                        tabDocuments.SelectedIndex = 7;
                    });
                    break;
                }

            default:
                {
                    break;
                }

        }
    }

    /// <summary>
    /// Moves the document pager forward. The date checks from tab 0 run again on each press, so the
    /// age used for routing and benefit bands comes from a date that parses as dd/MM/yyyy and gives
    /// at most 100 years.
    /// </summary>
    private async void ButtonNextPage4_Clicked(object sender, EventArgs e)
    {
        double selectedDocumentIndex = tabDocuments.SelectedIndex;
        if (!DateTime.TryParseExact(dtDOB.Text, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _))
        {
            await AlertHelper.ShowMessage("Invalid Date of Birth. Please enter a valid date in dd/MM/yyyy format.", MessageType.Error);
            return;
        }
        if (GetAgeInYears(dtDOB.Text) > 100)
        {
            await AlertHelper.ShowMessage("Invalid Date of Birth. Please Check!!!", MessageType.Error);
            return;
        }
        // Computed once and reused for the benefit bands and for routing, where under 18 goes to
        // tab 5 and 18 or more to tab 4.
        int age = GetAgeInYears(dtDOB.Text);
        switch (selectedDocumentIndex)
        {
            case 0:
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabDocuments.SelectedIndex = 1;
                        });
                    });
                    break;
                }
            case 1:
                {
                    // Strips the underscore and space placeholders the masked entry leaves in its
                    // text, so a partly filled mask such as 45_ becomes 45.
                    string cleanedValue = txtDisabilityPercentage.Text.Replace("_", "").Replace(" ", "");
                    // The parse result is ignored; text that does not parse leaves percentage at
                    // 0, which the range check below rejects.
                    double.TryParse(cleanedValue, out double percentage);
                    if (percentage <= 0 || percentage > 100)
                    {
                        await AlertHelper.ShowMessage("Invalid Disabilty Percentage; Valid range 1- 100%", MessageType.Error);
                        return;
                    }
                    if (cmbPurpose.SelectedIndex == -1)
                    {
                        await AlertHelper.ShowMessage("Please Select Purpose!!!", MessageType.Error);
                        return;
                    }
                    // Benefit bands by age. Ages 0 to 12 get ₹500 and ages 13 to 17 get ₹1000,
                    // both only at 40–100%. Adults fall through to the last set of bands.
                    if (age >= 0 && age < 13)
                    {
                        // percentage is already above 0 and at most 100, so only the 40 lower
                        // bound decides here; 39.9 gives ₹0.
                        if (percentage >= 40 && percentage <= 100)
                        {
                            ViewModel.BottomSheetVM.Message = "Note: As per the selected category by you, you are eligible of ₹500, Kindly note that, amount will be disbursed if all the submitted documents meet the requirements.";
                        }
                        else
                        {
                            ViewModel.BottomSheetVM.Message = "Note: As per the selected category by you, you are eligible of ₹0, Kindly note that, amount will be disbursed if all the submitted documents meet the requirements.";
                        }
                    }
                    else if (age >= 13 && age < 18)
                    {
                        if (percentage >= 40 && percentage <= 100)
                        {
                            ViewModel.BottomSheetVM.Message = "Note: As per the selected category by you, you are eligible of ₹1000, Kindly note that, amount will be disbursed if all the submitted documents meet the requirements.";
                        }
                        else
                        {
                            ViewModel.BottomSheetVM.Message = "Note: As per the selected category by you, you are eligible of ₹0, Kindly note that, amount will be disbursed if all the submitted documents meet the requirements.";
                        }
                    }
                    else
                    {
                        // Adults: 40 to 79 gives ₹2000 and anything above 79 gives ₹3000, so 79.5
                        // lands in the ₹3000 band; under 40 gives ₹0.
                        if (percentage >= 40 && percentage <= 79)
                        {
                            ViewModel.BottomSheetVM.Message = "Note: As per the selected category by you, you are eligible of ₹2000, Kindly note that, amount will be disbursed if all the submitted documents meet the requirements.";
                        }
                        else if (percentage > 79 && percentage <= 100)
                        {
                            ViewModel.BottomSheetVM.Message = "Note: As per the selected category by you, you are eligible of ₹3000, Kindly note that, amount will be disbursed if all the submitted documents meet the requirements.";
                        }
                        else
                        {
                            ViewModel.BottomSheetVM.Message = "Note: As per the selected category by you, you are eligible of ₹0, Kindly note that, amount will be disbursed if all the submitted documents meet the requirements.";
                        }
                    }
                    // Show is not awaited; the tab change below is queued right after and does not
                    // wait for the sheet to close.
                    bottomSheet.Show();

                    // Same priority as the back route: the BonafiedRequired tab 2 first, then the
                    // NOCRequired tab 3, otherwise straight to tab 4 or 5 by age.
                    if (ViewModel.GuardianVM.BonafiedRequired == true)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 2;
                            });
                        });
                    }
                    else if (ViewModel.GuardianVM.NOCRequired == true)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 3;
                            });
                        });
                    }
                    else
                    {
                        if (age < 18)
                        {
                            Dispatcher.Dispatch(async () =>
                            {
                                await Task.Delay(100); // Add small delay
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    tabDocuments.SelectedIndex = 5;
                                });
                            });
                        }
                        else
                        {
                            Dispatcher.Dispatch(async () =>
                            {
                                await Task.Delay(100); // Add small delay
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    tabDocuments.SelectedIndex = 4;
                                });
                            });
                        }

                    }
                    break;
                }
            case 2:
                {
                    // After tab 2 or tab 3, minors go to tab 5 and adults to tab 4; an age of 17
                    // picks 5 and 18 picks 4.
                    if (age < 18)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 5;
                            });
                        });
                    }
                    else
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 4;
                            });
                        });
                    }

                    break;
                }
            case 3:
                {
                    if (age < 18)
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 5;
                            });
                        });
                    }
                    else
                    {
                        Dispatcher.Dispatch(async () =>
                        {
                            await Task.Delay(100); // Add small delay
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                tabDocuments.SelectedIndex = 4;
                            });
                        });
                    }
                    break;
                }

            case 4:
                {
                    // Tabs 4 and 5 are the age-specific steps and both continue to the shared tab
                    // 6.
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabDocuments.SelectedIndex = 6;
                        });
                    });
                    break;
                }

            case 5:
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabDocuments.SelectedIndex = 6;
                        });
                    });
                    break;
                }
            case 6:
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabDocuments.SelectedIndex = 7;
                        });
                    });
                    break;
                }

            case 7:
                {
                    Dispatcher.Dispatch(async () =>
                    {
                        await Task.Delay(100); // Add small delay
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            tabDocuments.SelectedIndex = 8;
                        });
                    });
                    break;
                }

            case 8:
                {
                    // The last document tab hands over to main tab 4, with no delay.
                    Dispatcher.Dispatch(() =>
                    {
                        tabMain.SelectedIndex = 4;
                    });
                    break;
                }

            default:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// Looks up a bank branch by IFSC code and fills the bank and branch labels. The shimmer
    /// overlay shows for the whole call, and the early returns inside try still pass through
    /// finally, so it is hidden on every path.
    /// </summary>
    private async void ButtonSearchIFSC_Clicked(object sender, EventArgs e)
    {
        try
        {
            ShimmerLoading.IsVisible = true;
            string ifscCode = txtIFSCCode.Text;
            if (string.IsNullOrEmpty(ifscCode))
            {
                await AlertHelper.ShowMessage("Invalid IFSC Code!!!", MessageType.Error);
                return;
            }
            else
            {
                // Empty input is rejected first, so ValidateIfscCode only sees non-empty codes and
                // supplies its own error text.
                if (!BusinessLogic.ValidationHelper.ValidateIfscCode("IFSC Code", ifscCode, out string errorMessage))
                {
                    await AlertHelper.ShowMessage(errorMessage, MessageType.Error);
                    return;
                }
            }
            // Any exception from the lookup or from reading BANK and BRANCH on its result is
            // caught below and shown as an error alert.
            BankBranchDetail Branch = await LifeCertificateDA.Master.BankBranchDetailDA.GetByIFSC(txtIFSCCode.Text);
            lblBankName.Text = Branch.BANK;
            lblBankBranchName.Text = Branch.BRANCH;
        }
        catch (Exception ex)
        {
            await AlertHelper.ShowMessage(ex.Message, MessageType.Error);
        }
        finally
        {
            ShimmerLoading.IsVisible = false;
        }
    }

    /// <summary>
    /// Returns from main tab 4 to documents tab 3; tabDocuments.SelectedIndex is not changed here.
    /// </summary>
    private void ButtonPreviousPage5_Clicked(object sender, EventArgs e)
    {
        Dispatcher.Dispatch(() =>
        {
            tabMain.SelectedIndex = 3;
        });
    }
}
