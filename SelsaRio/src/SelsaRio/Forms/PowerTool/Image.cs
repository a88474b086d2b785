/*
 * Reads picture settings from one or more selected projectors and writes the user's edits back to
 * them. updateDisplay is the single entry point. It clears the warnings, then takes one of two
 * paths. With one device it checks the signal and test pattern, refreshes the data and fills the
 * pages; with several it refreshes every device, lets setupMultiDevicesSelected choose a shared
 * slider or a spread bar per setting, and has showMultiDevicesSelected fill whichever was chosen.
 * Edits return through the level-control callbacks, the bars' MouseUp handlers, the gamma type
 * combo and the auto-levels checkbox, while UpdatingPanel and m_ignoreGammaComboEvents stop
 * programmatic changes from being sent back as edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZenrolioLib.Utility;

namespace SelsaRio.Forms.PowerTool {
	/// <summary>
	/// Members such as m_deviceList, UpdatingPanel, enableControl and isAllSameInputSignal are not
	/// declared in this class, so they come from DeviceTab or its bases.
	/// </summary>
	public class Image : DeviceTab {

		#region CLASS VARIABLES
		#region ERROR VARIABLES
			/// <summary>
			/// The two warning methods compare incoming messages against these exact strings, so
			/// this no-signal text replaces an auto-levels-only warning instead of being appended
			/// to it.
			/// </summary>
			string image_errorNoSignal = "WARNING: Video Signal Not Active  --  Controls Disabled";
			string image_errorNotSameSignal = "WARNING: Input Signals Are Not The Same  --  Controls Disabled";
			string image_errorTestPattern = "WARNING: Test Pattern Is Active  --  Controls Disabled";
			/// <summary>
			/// Shown when the device reports auto levels unsupported; it is the only message that
			/// the no-signal warning removes rather than appends to.
			/// </summary>
			string image_errorAutoLevels = "WARNING: Current Video Signal Does Not Support Auto Levels";
		#endregion

		#region ENABLE VARIABLES
			/// <summary>
			/// Set by setupMultiDevicesSelected when all selected devices share one value;
			/// showMultiDevicesSelected fills a slider only when its flag is true and the matching
			/// bar is not visible.
			/// </summary>
			private bool m_brightnessSliderEnabled;
			private bool m_contrastSliderEnabled;
			private bool m_gammaSliderEnabled;

			/// <summary>
			/// True when the selected devices hold different values in a shared range, so
			/// showMultiDevicesSelected fills the bar with the spread instead of the slider.
			/// </summary>
			private bool m_contrastBarEnabled;
			private bool m_brightnessBarEnabled;
			private bool m_gammaBarEnabled;

			/// <summary>
			/// Checked first in showMultiDevicesSelected: while one of these is true the matching
			/// slider is skipped, and the bar is only filled if its enabled flag is also true.
			/// </summary>
			private bool m_contrastBarVisible;
			private bool m_brightnessBarVisible;
			private bool m_gammaBarVisible;
		#endregion

		#region DEVICE VARIABLES
			/// <summary>
			/// Written by checkActiveTP on the single-device path; it keeps its previous value when
			/// no selected device has test pattern data.
			/// </summary>
			private bool m_testPatternActive;
		#endregion

		#region MULTIPLE DEVICE VARIABLES
			/// <summary>
			/// The first device's own values, which showMultiDevicesSelected binds to the shared
			/// sliders. The contrast callback reads these only when Updated is set and writes each
			/// value as it is to every selected device.
			/// </summary>
			private DeviceManagerSDKWrap.Data.IntValue m_multiDeviceBrightness;
			private DeviceManagerSDKWrap.Data.IntValue m_multiDeviceContrast;
			private DeviceManagerSDKWrap.Data.IntValue m_multiDeviceGamma;
		#endregion

		#region GAMMA COMBO BOX VARIABLES
			/// <summary>
			/// Raised around programmatic selection changes of cmbGammaType so that its handler
			/// neither writes the type to the projectors nor calls updateDisplay again.
			/// </summary>
			private bool m_ignoreGammaComboEvents;
		#endregion
		#endregion

		#region CONSTRUCTOR
		///<summary>
		/// Constructor for Image. Initializes the component, sets up the initial labels and error messages, and initializes the navigator.
		///</summary>
		public Image() {
			// Must run first, because every statement below touches controls that it creates.
			InitializeComponent();

			//Clear out warnings
			lblAutoLevelsWarning.Text = "";
			// The designer gives both warning labels the text WARNING:, which would otherwise
			// prefix the first message appended by the show methods.
			lblContrastWarning.Text = "";

			//Hide Zenrolio Bars
			contrastBar.Visible = false;
			// The spread bars start hidden, and only the multi-device setup shows them when the
			// selected devices disagree. The designer leaves the navigator on page 1 (Contrast),
			// and the constructor moves it to page 0, Auto Levels.
			brightnessBar.Visible = false;
			gammaBar.Visible = false;

			//Setup a callback for all control values
			setupControlCallbacks();

			//Make sure the correct page is visible
			kryptonNavigatorImage.SelectedIndex = 0;
		}
		#endregion

		#region CLASS METHODS
		#region UPDATE METHOD
		///<summary>
		/// Implements the DeviceTab class's update method. Data is refreshed and the panel's controls are updated accordingly depending
		/// on the value of the device being controlled.
		///</summary>
		///<remarks>Data is only refreshed if the forceRefresh it set to true</remarks>
		///<param name="forceRefresh">Specifies whether to force a refresh of all data</param>
		///<seealso cref="DeviceTab.updateDisplay"/>
		public override void updateDisplay(bool forceRefresh) {

			// Stays true until the end of the method, so
			// chkAutoLevels_CheckedChanged_ThreadedHandler drops the checkbox changes made while
			// the page is being populated.
			UpdatingPanel = true;
			// Both show methods append to the label text, so the labels are emptied first;
			// otherwise messages from earlier passes would pile up.
			clearWarnings();
			// This starting value only survives when some device is not alive or powered on; then
			// the back panel stays enabled only if more than one device is selected. Every branch
			// inside reassigns it.
			bool m_legalDeviceSelected = m_deviceList.Count > 1;
			// No device data is read unless every selected device is alive and powered on;
			// otherwise only the navigator is disabled.
			if (isAllAlive() && isAllDevicesPoweredOn()) {

				if (m_deviceList.Count == 1) {
 
					// checkActiveSignal forces a fresh signal status read and writes the no-signal
					// warnings itself when it returns false.
					if (checkActiveSignal()) {

						// Runs before the pages are populated, so the test pattern warning further
						// down reflects this pass.
						checkActiveTP();

						//Get a reference to the image table
						DeviceManagerSDKWrap.Data.Image imageData = m_deviceList[0].ImageData;
						// Komodo devices keep gamma in the Image table, so for them null is passed
						// instead of this Gamma table in the calls below.
						DeviceManagerSDKWrap.Data.Gamma gammaData = m_deviceList[0].GammaData;

						//Refresh all information about device
						refreshImageEnabledData(imageData, forceRefresh, !m_deviceList[0].isSerialConnection());
						// The enabled refresh above must come first, because this call and the
						// black and drive level refresh test ContrastEnabled, AutoLevelsEnabled
						// and RedBlackLevelsEnabled to decide what to read. The last argument
						// groups serial API calls only when the device is not on a serial
						// connection.
						refreshImageData(imageData, forceRefresh, !m_deviceList[0].isSerialConnection());
						refreshImageBlackAndDriveLevels(imageData, forceRefresh, !m_deviceList[0].isSerialConnection());
						if(m_deviceList[0].isKomodo())
							refreshGammaData(imageData, null, forceRefresh);
						else
							refreshGammaData(imageData, gammaData, forceRefresh);

						m_legalDeviceSelected = true;

						//Enable all components
						enableControl(kryptonHeaderGroup1, true, true);
						enableControl(kryptonNavigatorImage, true, true);
						enableControl(kryptonPageImageAutoLevels, true, true);
						// The spread bars never apply to a single device, so their panels are
						// turned off while the settings group and both pages are enabled.
						enableControl(contrastBarPanel, false, false);
						enableControl(brightnessBarPanel, false, false);
						enableControl(gammaBarPanel, false, false);


						//Populate the auto levels page
						DeviceListItem item = m_deviceList[0];
						// Fills the auto levels page from the same device whose data was refreshed
						// above.
						populatePowerImageAutoLevels(item.ImageData);

						//Populate the contrast page
						if(m_deviceList[0].isKomodo())
							populatePowerImageContrast(item.ImageData, null);
						else
							populatePowerImageContrast(item.ImageData, gammaData);
						// Added after population so that it appends to any auto-levels warning
						// written by populatePowerImageAutoLevels; since neither message is the
						// no-signal text, both are kept on separate lines.
						if (m_testPatternActive) {
							showAutoLevelsWarning(image_errorTestPattern);
							showContrastWarning(image_errorTestPattern);
						}

					}
					else { 
						//Enable controls

						m_legalDeviceSelected = true;
						
						// No signal: the checkbox and the settings group stay visible but
						// disabled, and the navigator stays usable so the warning can be read on
						// either page.
						enableControl(chkAutoLevels, true, false);
						enableControl(kryptonHeaderGroup1, true, false);
						enableControl(kryptonNavigatorImage, true, true);

						// Also greys out the black and drive level groups and hides all three
						// spread bars.
						disableSliderBarControls();
					}

				}
				else if (m_deviceList.Count > 1) {
					m_legalDeviceSelected = true;
					// Every device is refreshed before the setup step compares their values and
					// ranges.
					refreshMultiDeviceData(forceRefresh);
					enableControl(kryptonHeaderGroup1, true, true);
					enableControl(kryptonNavigatorImage, true, true);

					// Order matters: setup writes the bar and slider flags that
					// showMultiDevicesSelected reads.
					setupMultiDevicesSelected(forceRefresh);
					showMultiDevicesSelected(forceRefresh);
				}
				else { 
					//m_deviceList.Count == 0
					m_legalDeviceSelected = false;
					// No device is selected, so the pages are shown but disabled.
					enableControl(kryptonNavigatorImage, true, false);
				}
			}

			else { 
				//something isn't alive or powered on
				enableControl(kryptonNavigatorImage, true, false);
			}


			// The whole tab's enabled state follows whether the branch above found a usable
			// selection.
			enableControl(backPanel, true, m_legalDeviceSelected);

			UpdatingPanel = false;
		}
		#endregion


		#region refreshData Methods
		///<summary>
		/// refreshImageEnabledData: Refreshes the image information that sets up which controls are enabled/disabled
		///</summary>
		///<param name="imageData">Image being refreshed</param>
		///<param name="forceRefresh">Specifies whether to force a refresh</param>
		private void refreshImageEnabledData(DeviceManagerSDKWrap.Data.Image imageData, bool forceRefresh, bool groupSerialAPICalls) {
			// Reads the capability flags, such as ContrastEnabled and AutoLevelsEnabled, that the
			// later refresh and populate steps test.
			imageData.refresh(DeviceManagerSDKWrap.Data.Image.ENABLED_VALUES, forceRefresh, groupSerialAPICalls);
		}

		///<summary>
		/// refreshImageData: Refreshes the state of an Image object
		///</summary>
		///<param name="imageData">The Image object to be refreshed</param>
		///<param name="forceRefresh">True to force the controls represented by the Image object to refresh, false otherwise</param>
		///<param name="groupSerialAPICalls">True to group serial API calls during the refresh</param>
		private void refreshImageData(DeviceManagerSDKWrap.Data.Image imageData, bool forceRefresh, bool groupSerialAPICalls) {
			// Black and drive levels come first. The other groups are read only when the device
			// reports them: a device with none of contrast, brightness or gamma never reads the
			// CONTRAST group.
			refreshImageBlackAndDriveLevels(imageData, forceRefresh, groupSerialAPICalls);
			if (imageData.ContrastEnabled || imageData.BrightnessEnabled || imageData.GammaEnabled)
				imageData.refresh(DeviceManagerSDKWrap.Data.Image.CONTRAST, forceRefresh, groupSerialAPICalls);
			if (imageData.AutoLevelsEnabled)
				imageData.refresh(DeviceManagerSDKWrap.Data.Image.AUTOLEVELS, forceRefresh, groupSerialAPICalls);
		}

		///<summary>
		/// refreshImageBlackAndDriveLevels: Refreshes the black and drive levels for the inputted image object.
		///</summary>
		///<param name="imageData">The Image object to be refreshed</param>
		///<param name="forceRefresh">True to force the controls represented by the Image object to refresh, false otherwise</param>
		///<param name="groupSerialAPICalls">True to group serial API calls during the refresh</param>
		private void refreshImageBlackAndDriveLevels(DeviceManagerSDKWrap.Data.Image imageData, bool forceRefresh, bool groupSerialAPICalls) {
			// Equivalent to "auto levels unsupported or off"; short-circuiting means
			// AutoLevels.Value is only read when auto levels are supported. The levels are read
			// only when auto levels are not controlling them and the device reports red black
			// level support, which is the flag this code uses for the whole group.
			if ((!imageData.AutoLevelsEnabled || (imageData.AutoLevelsEnabled && !imageData.AutoLevels.Value))) {
				if (imageData.RedBlackLevelsEnabled) {
					imageData.refresh(DeviceManagerSDKWrap.Data.Image.BLACKANDDRIVELEVELS, forceRefresh, groupSerialAPICalls);
				}
			}
		}

		///<summary>
		/// refreshGammaData: Refreshes the internal state of either an Image or 
		/// Gamma object, based on the value of the gammaData parameter.
		///</summary>
		///<param name="gammaData">The Gamma object to refresh, or null if the Image object should be used.</param>
		///<param name="forceRefresh">True if data should be refreshed no matter what the state of the object, false otherwise</param>
		private void refreshGammaData(DeviceManagerSDKWrap.Data.Image imageData, DeviceManagerSDKWrap.Data.Gamma gammaData, bool forceRefresh) {
			// A non-null Gamma table means a non-Komodo device and refreshes all its gamma
			// settings; null falls back to the GAMMA group of the Image table. Neither call passes
			// a grouping argument.
			if (gammaData != null)
				gammaData.refresh(DeviceManagerSDKWrap.Data.Gamma.ALL_SETTINGS, forceRefresh);
			else
				imageData.refresh(DeviceManagerSDKWrap.Data.Image.GAMMA, forceRefresh);
		}
		
		///<summary>
		/// Refreshes relevant Image and Gamma information when multiple devices are selected.
		///</summary>
		///<param name="forceRefresh">Force refresh of the data</param>
		private void refreshMultiDeviceData(bool forceRefresh) {
			DeviceManagerSDKWrap.Data.Image m_deviceImageData;
			DeviceManagerSDKWrap.Data.Gamma m_deviceGammaData;
			// Follows the single-device refresh but leaves out the black, drive and auto levels,
			// which the multi-device view does not show. Devices whose ImageData is null are
			// skipped entirely.
			foreach (DeviceListItem item in m_deviceList) {
				
				m_deviceImageData = item.ImageData;

				if (m_deviceImageData != null) {
					m_deviceImageData.refresh(DeviceManagerSDKWrap.Data.Image.ENABLED_VALUES, forceRefresh, !item.isSerialConnection());
					m_deviceImageData.refresh(DeviceManagerSDKWrap.Data.Image.CONTRAST, forceRefresh, !item.isSerialConnection());
					if (item.isKomodo()) {
						m_deviceImageData.refresh(DeviceManagerSDKWrap.Data.Image.GAMMA, forceRefresh, !item.isSerialConnection());
					}
					else {
						// Non-Komodo devices keep gamma in their separate Gamma table, so all of
						// its settings are read here.
						m_deviceGammaData = item.GammaData;
						m_deviceGammaData.refresh(DeviceManagerSDKWrap.Data.Gamma.ALL_SETTINGS, forceRefresh, !item.isSerialConnection());
					}
				}
			}
		}
		#endregion

		#region Setup Methods
			///<summary>
			/// Sets up a callback for each of the valued controls on the panel.
			///</summary>
			private void setupControlCallbacks() {
				//Assign the callbacks for the black/drive levels.
				redDriveLevelControl.Callback = new SubTabs.IntValueControl.IntValueChangedCallback(imageBlackAndDriveLevelChangedCallback);
				// All six colour level controls share one callback, which pushes the whole black
				// and drive group whichever colour moved.
				greenDriveLevelControl.Callback = new SubTabs.IntValueControl.IntValueChangedCallback(imageBlackAndDriveLevelChangedCallback);
				blueDriveLevelControl.Callback = new SubTabs.IntValueControl.IntValueChangedCallback(imageBlackAndDriveLevelChangedCallback);
				redBlackLevelControl.Callback = new SubTabs.IntValueControl.IntValueChangedCallback(imageBlackAndDriveLevelChangedCallback);
				greenBlackLevelControl.Callback = new SubTabs.IntValueControl.IntValueChangedCallback(imageBlackAndDriveLevelChangedCallback);
				blueBlackLevelControl.Callback = new SubTabs.IntValueControl.IntValueChangedCallback(imageBlackAndDriveLevelChangedCallback);

				//Assign the callbacks for the Image Controls
				contrastLevelControl.Callback = new SubTabs.DblValueControl.DblValueChangedCallback(imageContrastControlsChangedCallback);
				// The three contrast-page sliders share one callback, which writes the CONTRAST
				// group and the gamma setting whichever slider moved.
				brightnessLevelControl.Callback = new SubTabs.DblValueControl.DblValueChangedCallback(imageContrastControlsChangedCallback);
				gammaLevelControl.Callback = new SubTabs.DblValueControl.DblValueChangedCallback(imageContrastControlsChangedCallback);
			}
		#endregion

		#region Warning Label Methods
			///<summary>
			/// Clears any warning currently being displayed.
			///</summary>
			private void clearWarnings() {
				lblAutoLevelsWarning.Text = "";
				lblContrastWarning.Text = "";
			}

			///<summary>
			/// Shows the specified message on the contrast tab warning label
			///</summary>
			///<param name="message">Message to be shown</param>
			private void showContrastWarning(string message) {
				//Checks to make sure a warning isn't already being overwritten
				if (message.Equals(image_errorNoSignal)) {
					// Only the auto-levels-unsupported message gives way to no signal. Example: a
					// label holding the auto levels text receiving the no-signal text ends with
					// just the no-signal text; a label holding the not-same-signal text receiving
					// the test pattern text ends with both, separated by CRLF.
					if (lblContrastWarning.Text.Equals(image_errorAutoLevels))
						lblContrastWarning.Text = "";
				}
				//Puts a newseperator in if there are already warnings
				if (lblContrastWarning.Text != "")
					lblContrastWarning.Text += "\r\n";
				lblContrastWarning.Text += message;
			}

			///<summary>
			/// Shows the specified message on the auto levels tab warning label
			///</summary>
			///<param name="message">Message to be shown</param>
			private void showAutoLevelsWarning(string message) {
				//Checks to make sure a warning isn't already being overwritten
				if (message.Equals(image_errorNoSignal)) {
					// Same replace-or-append rule as the contrast label: the no-signal text
					// replaces only the auto-levels-unsupported message.
					if (lblAutoLevelsWarning.Text.Equals(image_errorAutoLevels))
						lblAutoLevelsWarning.Text = "";
				}

				//Puts a newseperator in if there are already warnings
				if (lblAutoLevelsWarning.Text != "")
					lblAutoLevelsWarning.Text += "\r\n";
		
				lblAutoLevelsWarning.Text += message;
			}
		#endregion

		#region Multiple Device Selection Methods
			///<summary>
			/// Sets up which sliders and bars are enabled and visible when multiple devices are selected.
			///</summary>
			///<param name="forceRefresh">Specifies whether to force a refresh</param>
			private void setupMultiDevicesSelected(bool forceRefresh) {
				// Runs first so that the single-device sliders and the auto levels page start
				// disabled before each setting below decides what to show.
				disableSingleDeviceWidgets();

				// A mismatch disables every setting below, because each enabled flag starts from
				// sameSignal or from false.
				bool sameSignal = isAllSameInputSignal();
				if (!sameSignal) {
					showAutoLevelsWarning(image_errorNotSameSignal);
					showContrastWarning(image_errorNotSameSignal);
				}

				//Brightness
				bool enabled = sameSignal;
				DeviceManagerSDKWrap.Data.Image imageData;
				// Brightness counts as enabled only if every device with Image data reports it;
				// devices with null ImageData are skipped, and the loop stops at the first device
				// without it.
				if (enabled) {
					foreach (DeviceListItem item in m_deviceList) {
						imageData = item.ImageData;
						if (imageData != null) {
							enabled = imageData.BrightnessEnabled;
							if (!enabled)
								break;
						}
					}
				}

				// There are four outcomes. Unsupported: nothing is editable. Shared range and
				// equal values: one slider drives all devices. Shared range and different values:
				// a bar shows the spread. Different ranges: neither is editable.
				if (!enabled) {
					enableControl(brightnessBarPanel, false, false);
					enableControl(brightnessBar, false, false);
					enableControl(brightnessLevelControl, true, false);
					m_brightnessBarVisible = true;
					m_brightnessBarEnabled = false;
				}
				else if (isEqualBrightnessRange()) {
					// Example: three devices at brightness 40, 40 and 55 with the same min and max
					// make isEqualBrightness return false, so the bar is enabled and the slider
					// hidden.
					if (isEqualBrightness()) {
						enableControl(brightnessLevelControl, true, true);
						m_brightnessSliderEnabled = true;
						enableControl(brightnessBarPanel, false, false);
						enableControl(brightnessBar, false, false);
						m_brightnessBarVisible = false;
						m_brightnessBarEnabled = false;
					}
					else {
						enableControl(brightnessLevelControl, false, false);
						m_brightnessSliderEnabled = false;
						enableControl(brightnessBarPanel, true, true);
						enableControl(brightnessBar, true, true);
						m_brightnessBarVisible = true;
						m_brightnessBarEnabled = true;
					}
				}
				else {
					enableControl(brightnessLevelControl, false, false);
					m_brightnessSliderEnabled = false;
					enableControl(brightnessBarPanel, false, false);
					enableControl(brightnessBar, false, false);
					enableControl(brightnessLevelControl, true, false);
					m_brightnessBarVisible = true;
					m_brightnessBarEnabled = false;
				}

				//Contrast
				enabled = false;
				// Contrast uses the same rules as brightness. enabled was reset to false, so when
				// the signals differ the loop is skipped and contrast stays disabled.
				if (sameSignal) {
					foreach (DeviceListItem item in m_deviceList) {
						imageData = item.ImageData;
						if (imageData != null) {
							enabled = imageData.ContrastEnabled;
							if (!enabled)
								break;
						}
					}
				}

				if (!enabled) {
					enableControl(contrastBarPanel, false, false);
					enableControl(contrastBar, false, false);
					enableControl(contrastLevelControl, true, false);
					m_contrastBarVisible = true;
					m_contrastBarEnabled = false;
				}
				else if (isEqualContrastRange()) {
					if (isEqualContrast()) {
						enableControl(contrastLevelControl, true, true);
						m_contrastSliderEnabled = true;
						enableControl(contrastBarPanel, false, false);
						enableControl(contrastBar, false, false);
						m_contrastBarVisible = false;
						m_contrastBarEnabled = false;
					}
					else {
						enableControl(contrastLevelControl, false, false);
						m_contrastSliderEnabled = false;
						enableControl(contrastBarPanel, true, true);
						enableControl(contrastBar, true, true);
						m_contrastBarVisible = true;
						m_contrastBarEnabled = true;
					}
				}
				else {
					enableControl(contrastLevelControl, true, false);
					m_contrastSliderEnabled = false;
					enableControl(contrastBarPanel, false, false);
					enableControl(contrastBar, false, false);
					m_contrastBarVisible = false;
					m_contrastBarEnabled = false;
				}

				//Gamma type
				bool enableGammaType = false;
				int gammaType = 0;
				// The combo is enabled only when no Komodo is selected and the first device's type
				// is 3 or lower; once the flag is true, later devices are not compared. Example:
				// Mobius at type 2, then Wild at type 0, gives an enabled combo showing index 2.
				foreach (DeviceListItem item in m_deviceList) {
					if (item.isKomodo()) {
						enableGammaType = false;
						break;
					}
					if (!enableGammaType) {
						gammaType = item.GammaData.Type.Value;
						if (gammaType > 3)
							break;
						enableGammaType = true;
					}
				}
				enableControl(cmbGammaType, true, enableGammaType);
				if (enableGammaType) {
					// The selection is set under the ignore flag, so the change handler does not
					// write it back to every device.
					m_ignoreGammaComboEvents = true;
					setComboSelectedIndex(cmbGammaType, gammaType);
					m_ignoreGammaComboEvents = false;
				}

				//Gamma
				enabled = false;
				DeviceManagerSDKWrap.Data.Gamma gammaData;
				// Komodo devices need GammaEnabled, while Mobius or Wild devices need type 2,
				// which is the "Custom" entry at index 2 of cmbGammaType. Devices of any other
				// kind leave enabled unchanged.
				foreach (DeviceListItem item in m_deviceList) {
					if (item.isKomodo()) {
						imageData = item.ImageData;
						if (imageData != null) {
							enabled = imageData.GammaEnabled;
							if (!enabled)
								break;
						}
					}
					else if (item.isMobius() || item.isWild()) {
						gammaData = item.GammaData;
						if (gammaData != null) {
							enabled = gammaData.Type.Value == 2;
							if (!enabled)
								break;
						}
					}
				}

				// Gamma has no range comparison; updateGammaBar always uses a fixed range of 100
				// to 300.
				if (!enabled) {
					enableControl(gammaBarPanel, false, false);
					enableControl(gammaBar, false, false);
					enableControl(gammaLevelControl, true, false);
					m_gammaBarVisible = false;
					m_gammaBarEnabled = false;
				}
				else if (isEqualGamma()) {
					enableControl(gammaLevelControl, true, true);
					m_gammaSliderEnabled = true;
					enableControl(gammaBarPanel, false, false);
					enableControl(gammaBar, false, false);
					m_gammaBarVisible = false;
					m_gammaBarEnabled = false;
				}
				else {
					enableControl(gammaLevelControl, false, false);
					m_gammaSliderEnabled = false;
					enableControl(gammaBarPanel, true, true);
					enableControl(gammaBar, true, true);
					m_gammaBarVisible = true;
					m_gammaBarEnabled = true;
				}
			}

			///<summary>
			/// Populates the sliders and bars when multiple devices are selected.
			///</summary>
			///<param name="forceRefresh">Specifies whether to force a refresh</param>
			private void showMultiDevicesSelected(bool forceRefresh) {
				// Device 0 supplies the slider values, which is valid because a slider is enabled
				// only when every device holds the same value. Komodo reads Image.Gamma; other
				// devices read GammaCorrection.
				DeviceManagerSDKWrap.Data.IntValue gammaValues = m_deviceList[0].isKomodo() ? m_deviceList[0].ImageData.Gamma : m_deviceList[0].GammaData.GammaCorrection;
				DeviceManagerSDKWrap.Data.Image imageData = m_deviceList[0].ImageData;
				if (imageData != null) {
					// A visible but disabled bar is left unfilled, and its slider is skipped too.
					if (m_brightnessBarVisible) {
						if (m_brightnessBarEnabled)
							updateBrightnessBar(imageData);
					}
					else if (m_brightnessSliderEnabled) {
						// The conversion factor is set before Values and updateDisplay, so the
						// first display is already scaled.
						brightnessLevelControl.ConversionFactor = DeviceManagerSDKWrap.Constants.BRIGHTNESS_CONVERSION_FACTOR;
						m_multiDeviceBrightness = m_deviceList[0].ImageData.Brightness;
						brightnessLevelControl.Values = m_multiDeviceBrightness;
						brightnessLevelControl.updateDisplay(forceRefresh);
					}

					if (m_contrastBarVisible) {
						if (m_contrastBarEnabled)
							updateContrastBar(imageData);
					}
					else if (m_contrastSliderEnabled) {
						contrastLevelControl.ConversionFactor = DeviceManagerSDKWrap.Constants.CONTRAST_CONVERSION_FACTOR;
						m_multiDeviceContrast = m_deviceList[0].ImageData.Contrast;
						contrastLevelControl.Values = m_multiDeviceContrast;
						contrastLevelControl.updateDisplay(forceRefresh);
					}

					if (m_gammaBarVisible) {
						if (m_gammaBarEnabled)
							updateGammaBar();
					}
					else if (m_gammaSliderEnabled) {
						gammaLevelControl.ConversionFactor = DeviceManagerSDKWrap.Constants.GAMMA_CONVERSION_FACTOR;
						m_multiDeviceGamma = gammaValues;
						gammaLevelControl.Values = m_multiDeviceGamma;
						gammaLevelControl.updateDisplay(forceRefresh);
					}
				}
			}

			///<summary>
			/// Disables the widgets that only apply when a single device is selected.
			///</summary>
			private void disableSingleDeviceWidgets() {
				// Page 1 is Contrast, because the pages are added in the order Auto Levels,
				// Contrast.
				setNavigatorSelectedIndex(kryptonNavigatorImage, 1);
				enableControl(kryptonPageImageAutoLevels, true, false);
				enableControl(contrastLevelControl, false, false);
				enableControl(brightnessLevelControl, false, false);
				enableControl(gammaLevelControl, false, false);
			}
		#endregion

		///<summary>
		/// Checks to make sure we get a valid/usable signal
		///</summary>
		///<returns>TRUE if signal is active, FALSE otherwise</returns>
		private bool checkActiveSignal() {

			//No Signal Check - need to refresh everything for some reason
			DeviceListItem tempItem = m_deviceList[0];
 
			if (tempItem != null) {
				DeviceManagerSDKWrap.Data.Image imageData = tempItem.ImageData;

				if (imageData != null) {
					// Always a forced read, whatever the caller asked for, so a cached status
					// cannot enable the controls. The boolean result tells whether the read itself
					// succeeded.
					if (imageData.refresh(DeviceManagerSDKWrap.Data.Image.SIGNALSTATUS, true, !tempItem.isSerialConnection())) {
						if (imageData.SignalStatus != null) {
							// The comparison is exact and case-sensitive; any other status,
							// including null, counts as no signal.
							if (imageData.SignalStatus.Equals("Source OK") || imageData.SignalStatus.Equals("Good Signal"))
								return true;
						}
						showContrastWarning(image_errorNoSignal);
						showAutoLevelsWarning(image_errorNoSignal);
					}
					else {
						// A failed read raises the communication error path instead of the
						// no-signal warnings and still returns false.
						showCommunicationErrorAlert();
						tempItem.setCommunicationError();
					}
				}
			}
			// Also reached when the item or its ImageData is null, and in that case no warning is
			// shown.
			return false;
		}

		private void checkActiveTP() {

			foreach (DeviceListItem tempItem in m_deviceList) {
				DeviceManagerSDKWrap.Data.TestPattern tpData = tempItem.TestPatternData;
				if (tpData != null) {
					// A non-forced refresh, so cached settings may be reused. Example: devices
					// reporting 0 and then 3 clear the flag and then set it, and the loop stops at
					// the first active pattern.
					tpData.refresh(DeviceManagerSDKWrap.Data.TestPattern.SETTINGS, false, !tempItem.isSerialConnection());
					if (tpData.InternalTestPattern.Value == 0)
						m_testPatternActive = false;
					else {
						m_testPatternActive = true;
						break;
					}

				}
			}


		}
			#region callbacks
			///<summary>
			/// Callback for use with the IntValueControls.
			///</summary>
			///<param name="sender">parent tab</param>
			private void imageBlackAndDriveLevelChangedCallback(DeviceTab sender) {
				// Writes only device 0, because the colour level controls are used only on the
				// single-device path.
				DeviceManagerSDKWrap.Data.Image imageData = m_deviceList[0].ImageData;
				if (imageData != null) {
					imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.BLACKANDDRIVELEVELS);
					// Any level edit enables the button, and its click handler disables it again.
					enableControl(setWhiteButton, true, true);
				}
			}

			///<summary>
			/// Callback for set all the value controls for the contrast tab.
			///</summary>
			///<param name="sender">parent tab</param>
			private void imageContrastControlsChangedCallback(DeviceTab sender) {
				// Single device: CONTRAST is pushed, then gamma, through the Image table for
				// Komodo or Talvato devices or through GAMMA_CORRECTION of the Gamma table for
				// others.
				if (m_deviceList.Count == 1) {
					DeviceManagerSDKWrap.Data.Image imageData = m_deviceList[0].ImageData;
					if (imageData != null) {
						imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.CONTRAST);
						if (m_deviceList[0].isKomodo() || m_deviceList[0].isTalvato()) {
							imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.GAMMA);
						}
						else {
							DeviceManagerSDKWrap.Data.Gamma gammaData = m_deviceList[0].GammaData;
							if (gammaData != null) {
								gammaData.updateProjector(DeviceManagerSDKWrap.Data.Gamma.GAMMA_CORRECTION);
							}
						}
					}
				}
				else if (m_deviceList.Count > 1) {
					if ((m_multiDeviceBrightness != null) && (m_multiDeviceBrightness.Updated)) {
						setAllBrightness(m_multiDeviceBrightness.Value);
					}
					if ((m_multiDeviceContrast != null) && (m_multiDeviceContrast.Updated)) {
						setAllContrast(m_multiDeviceContrast.Value);
					}
					if ((m_multiDeviceGamma != null) && (m_multiDeviceGamma.Updated)) {
						setAllGamma(m_multiDeviceGamma.Value);
					}
				}
			}
			#endregion

			#region Multiple Device Control Setup Methods

			private void setMultiDeviceContrast() {
				DeviceManagerSDKWrap.Data.Image imageData;
				foreach (DeviceListItem item in m_deviceList) {
					imageData = item.ImageData;
					// Offset is how far the bar moved from BaseValue; adding it to each device
					// keeps their differences. Example: contrasts of 40 and 55 with an offset of
					// +5 become 45 and 60.
					imageData.Contrast.Value += contrastBar.Offset;
					imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.CONTRAST);
					item.CurrentImageContrast += contrastBar.Offset;
				}

				// BaseValue moves by the same offset, so the next drag is measured from the new
				// position and matches the CurrentImageContrast values advanced above.
				contrastBar.BaseValue += contrastBar.Offset;
			}

			private void setMultiDeviceBrightness() {
				DeviceManagerSDKWrap.Data.Image imageData;
				foreach (DeviceListItem item in m_deviceList) {
					imageData = item.ImageData;
					imageData.Brightness.Value += brightnessBar.Offset;
					// Brightness writes are pushed with the CONTRAST group, as in
					// setAllBrightness.
					imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.CONTRAST);
					item.CurrentImageBrightness += brightnessBar.Offset;
				}
				brightnessBar.BaseValue += brightnessBar.Offset;
			}

			private void setMultiDeviceGamma() {
				DeviceManagerSDKWrap.Data.Image imageData;
				DeviceManagerSDKWrap.Data.Gamma gammaData;

				foreach (DeviceListItem item in m_deviceList) {
					if (item.isKomodo()) {
						imageData = item.ImageData;
						imageData.Gamma.Value += gammaBar.Offset;
						imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.GAMMA);
					}
					else {
						gammaData = item.GammaData;
						// A non-Komodo device is written only when its gamma type is 2 (Custom);
						// CurrentImageGamma below is still advanced for every device.
						if (gammaData.Type.Value == 2) {
							gammaData.GammaCorrection.Value += gammaBar.Offset;
							gammaData.updateProjector(DeviceManagerSDKWrap.Data.Gamma.GAMMA);
						}
					}
					item.CurrentImageGamma += gammaBar.Offset;
				}
				gammaBar.BaseValue += gammaBar.Offset;
			}
			#endregion

			#region Handlers

			private void brightnessBar_MouseUp(object sender, MouseEventArgs e) {
				// Changes are committed on MouseUp, so the projectors are written once per drag,
				// at release.
				setMultiDeviceBrightness();
			}

			private void contrastBar_MouseUp(object sender, MouseEventArgs e) {
				setMultiDeviceContrast();
			}

			private void gammaBar_MouseUp(object sender, MouseEventArgs e) {
				setMultiDeviceGamma();
			}

			///<summary>
			/// Handler for information sent to the white button.
			///</summary>
			///<param name="sender">Object calling method</param>
			///<param name="e">Data stored in the control</param>
			private void setWhiteButton_Click(object sender, EventArgs e) {

				DeviceManagerSDKWrap.Data.Image imageData = m_deviceList[0].ImageData;
				if (imageData != null) {
					// Only device 0 is reset; the button is then disabled until the next colour
					// level edit.
					imageData.resetColorEnableToWhite();
				}
				enableControl(setWhiteButton, true, false);
			}

			///<summary>
			/// Checkbox event to enable/disable autolevels on the device.
			///</summary>
			///<param name="sender">Which form the information is coming out of</param>
			///<param name="e">Stored values within the form</param>
			private void chkAutoLevels_CheckedChanged(object sender, EventArgs e) {
				// The work is queued through ControlEventManager, which runs the threaded handler
				// below instead of doing it on this call.
				ControlEventManager.addCheckChangedEvent(new ControlEventManager.ControlCheckChangedEvent.control_CheckedChanged(chkAutoLevels_CheckedChanged_ThreadedHandler), this, sender, e);
			}
			
			///<summary>
			/// Checkbox event to enable/disable autolevels on the device. Events are multithreaded.
			///</summary>
			///<param name="sender"></param>
			///<param name="e"></param>
			private void chkAutoLevels_CheckedChanged_ThreadedHandler(object sender, EventArgs e) {
				// Checkbox changes made by setCheckboxChecked inside updateDisplay arrive while
				// UpdatingPanel is true and are dropped, so the device is not rewritten with its
				// own value.
				if (UpdatingPanel)
					return;

				DeviceManagerSDKWrap.Data.Image imageData = m_deviceList[0].ImageData;
				if (imageData != null) {
					// Set before the refreshes below, because refreshImageBlackAndDriveLevels
					// skips the levels while AutoLevels.Value is true.
					imageData.AutoLevels.Value = chkAutoLevels.Checked;
					imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.AUTOLEVELS);
					if (!chkAutoLevels.Checked) {
						// After auto levels are turned off, the flags and levels are read again
						// with a forced refresh and the level groups are refilled and made
						// editable.
						refreshImageEnabledData(imageData, true, !m_deviceList[0].isSerialConnection());
						refreshImageBlackAndDriveLevels(imageData, true, !m_deviceList[0].isSerialConnection());
						populatePowerImageAutoLevels(imageData);
					}
					else {
						//disables the other items
						enableAutoLevelComponents(false);
					}
				}
			}
			#endregion
			#region Value Conversion Helpers
			///<summary>
			/// Normalizes a value (based on min and max values) into a new range (using a new max value)
			///</summary>
			///<param name="value">Value trying to be adjusted</param>
			///<param name="factor">Max value of new normalized range</param>
			///<param name="min">Old range min</param>
			///<param name="max">Old range max</param>
			///<returns>Normalized value</returns>
			public int normalize(int value, int factor, int min, int max) {
				// Maps value from the range min to max onto 0 to factor. Example: 50 in 0 to 100
				// with a factor of 1000 gives 50 * 10 = 500; 0 in -100 to 100 gives 100 * 5 = 500.
				float temp_value = (float) value;
				float temp_factor = (float) factor;
				float temp_min = (float) min;
				float temp_max = (float) max;

				float temp_a = temp_value - temp_min;
				float temp_b = temp_factor / (temp_max - temp_min);
				float temp_c = temp_a * temp_b;

				// Math.Round rounds halves to even, so 2.5 becomes 2. When max equals min the
				// scale is infinite or NaN, and Convert.ToInt32 throws OverflowException.
				return Convert.ToInt32(Math.Round(temp_c));
			}
	
			///<summary>
			/// Denormalizes a value out of a range (based on a new max)
			///</summary>
			///<param name="value">Value attempting to be adjusted</param>
			///<param name="factor">Max new range that will be denormalized</param>
			///<param name="min">Min of new range</param>
			///<param name="max">Max of new range</param>
			///<returns></returns>
			public int denormalize(int value, int factor, int min, int max) {
				float temp_value = (float)value;
				float temp_factor = (float)factor;
				float temp_min = (float)min;
				float temp_max = (float)max;

				// The inverse of normalize: divide by factor / (max - min), then add min. Example:
				// 500 with a factor of 1000 and a range of -100 to 100 gives 500 / 5 - 100 = 0, so
				// a round trip returns the original value up to rounding.
				float multiplier = temp_factor / (temp_max - temp_min);
				float temp_a = temp_value / multiplier;
				float temp_b = temp_a + temp_min;
				return Convert.ToInt32(Math.Round(temp_b));
			}
			#endregion

		#region Auto Methods

		///<summary>
		/// Adjusts the brightness to the specified value on all selected multiple devices 
		///</summary>
		///<param name="value">Desired value for the devices</param>
		private void setAllBrightness(int value) {
				DeviceManagerSDKWrap.Data.Image imageData;
				foreach (DeviceListItem item in m_deviceList) {
					// Every selected device gets the same absolute value, which erases any earlier
					// differences between them.
					imageData = item.ImageData;
					imageData.Brightness.Value = value;
					imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.CONTRAST);
				}
		}

		///<summary>
		/// Adjusts the contrast to the specified value on all selected multiple devices 
		///</summary>
		///<param name="value">Desired value for the devices</param>
		private void setAllContrast(int value) {
			DeviceManagerSDKWrap.Data.Image imageData;
			foreach (DeviceListItem item in m_deviceList) {
				imageData = item.ImageData;
				imageData.Contrast.Value = value;
				imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.CONTRAST);
			}
		}

		///<summary>
		/// Adjusts the gamma to the specified value on all selected multiple devices 
		///</summary>
		///<param name="value">Desired value for the devices</param>
		private void setAllGamma(int value) {
			DeviceManagerSDKWrap.Data.Image imageData;
			DeviceManagerSDKWrap.Data.Gamma gammaData;
			foreach (DeviceListItem item in m_deviceList) {
				// Komodo writes Image.Gamma through the GAMMA group; other devices write
				// GammaCorrection in their Gamma table and are skipped when that table is null.
				if (item.isKomodo()) {
					imageData = item.ImageData;
					imageData.Gamma.Value = value;
					imageData.updateProjector(DeviceManagerSDKWrap.Data.Image.GAMMA);
				}
				else {
					gammaData = item.GammaData;
					if (gammaData != null) {
						gammaData.GammaCorrection.Value = value;
						gammaData.updateProjector(DeviceManagerSDKWrap.Data.Gamma.GAMMA_CORRECTION);
					}
				}
			}
		}
		#endregion
		#region UI Population and Validity Methods

		///<summary>
		/// Populates the Power Image Auto Levels tab, changes the enabled/disabled states of the components.
		///</summary>
		///<param name="imageData">Image object holding information about the auto levels tab</param>
		private void populatePowerImageAutoLevels(DeviceManagerSDKWrap.Data.Image imageData) {

			// The checkbox stays visible but is enabled only when auto levels are supported; its
			// checked state is set only then, and otherwise the unsupported warning is added.
			enableControl(chkAutoLevels, true, imageData.AutoLevelsEnabled);
			if (imageData.AutoLevelsEnabled) {
				setCheckboxChecked(chkAutoLevels, imageData.AutoLevels.Value);
			}
			else {
				showAutoLevelsWarning(image_errorAutoLevels);
			}

			// AutoLevels.Value is read even when auto levels are unsupported. When it is on, both
			// level groups are disabled; otherwise they follow RedBlackLevelsEnabled and are
			// filled only when that flag is set.
			if (imageData.AutoLevels.Value) {
				enableAutoLevelComponents(false);
			}
			else {
				enableAutoLevelComponents(imageData.RedBlackLevelsEnabled);
				if (imageData.RedBlackLevelsEnabled) {
					populateAutoLevelComponents(imageData);
					
				}
			}
		}
		
		///<summary>
		/// Enables/disables the UI items for the autolevels tab.
		///</summary>
		///<param name="enable">Parameter telling whether the aspects are on or off</param>
		private void enableAutoLevelComponents(bool enable) {
			enableControl(kryptonHeaderGroupPowerImageDriveLevels, true, enable);
			enableControl(kryptonHeaderGroupPowerImageBlackLevels, true, enable);
		}

		///<summary>
		/// Populates the values, image, etc for the autolevels tab.
		///</summary>
		///<param name="imageData">Image object that has a copy of the auto levels tab's information.</param>
		private void populateAutoLevelComponents(DeviceManagerSDKWrap.Data.Image imageData) {

			// Values are assigned before updateDisplay(false), which shows the current values
			// without forcing another read.
			redBlackLevelControl.Values = imageData.RedBlackLevel;
			greenBlackLevelControl.Values = imageData.GreenBlackLevel;
			blueBlackLevelControl.Values = imageData.BlueBlackLevel;
			redDriveLevelControl.Values = imageData.RedDriveLevel;
			greenDriveLevelControl.Values = imageData.GreenDriveLevel;
			blueDriveLevelControl.Values = imageData.BlueDriveLevel;

			//sets the labels
			redBlackLevelControl.updateDisplay(false);
			greenBlackLevelControl.updateDisplay(false);
			blueBlackLevelControl.updateDisplay(false);
			redDriveLevelControl.updateDisplay(false);
			greenDriveLevelControl.updateDisplay(false);
			blueDriveLevelControl.updateDisplay(false);
		}

		///<summary>
		/// Populates the PI Contrast control panel
		///</summary>
		///<param name="imageData">Image data object based on the input signal</param>
		private void populatePowerImageContrast(DeviceManagerSDKWrap.Data.Image imageData, DeviceManagerSDKWrap.Data.Gamma gammaData) {
			//populate sliders present in imageData
			if (imageData.BrightnessEnabled) {
				//populate brightness
				brightnessLevelControl.Values = imageData.Brightness;
				brightnessLevelControl.ConversionFactor = DeviceManagerSDKWrap.Constants.BRIGHTNESS_CONVERSION_FACTOR;
				brightnessLevelControl.updateDisplay(false);
			}

			if (imageData.ContrastEnabled) {
				//populate contrast
				contrastLevelControl.Values = imageData.Contrast;
				contrastLevelControl.ConversionFactor = DeviceManagerSDKWrap.Constants.CONTRAST_CONVERSION_FACTOR;
				contrastLevelControl.updateDisplay(false);
			}
			// Gamma table path: the slider is enabled only for type 2 (Custom). The final enable
			// state of the combo depends on the signal status, because the later enableControl
			// call overrides the one just below.
			if (gammaData != null) {
				gammaLevelControl.Values = gammaData.GammaCorrection;
				gammaLevelControl.ConversionFactor = DeviceManagerSDKWrap.Constants.GAMMA_CONVERSION_FACTOR;
				gammaLevelControl.updateDisplay(false);
				enableControl(cmbGammaType, true, true);

				m_ignoreGammaComboEvents = true;
				setComboSelectedIndex(cmbGammaType, gammaData.Type.Value);
				m_ignoreGammaComboEvents = false;
				enableControl(gammaLevelControl, true, (gammaData.Type.Value == 2));

				// Uses the same two status strings as checkActiveSignal.
				Boolean enableCombo = imageData.SignalStatus != null && ((imageData.SignalStatus.Equals("Source OK")) || (imageData.SignalStatus.Equals("Good Signal")));
				enableControl(cmbGammaType, true, enableCombo);

			}
			else {
				// Image table path, used for Komodo: there is no gamma type, so the combo is
				// disabled and the slider follows GammaEnabled.
				if (imageData.GammaEnabled) {
					gammaLevelControl.Values = imageData.Gamma;
					gammaLevelControl.ConversionFactor = DeviceManagerSDKWrap.Constants.GAMMA_CONVERSION_FACTOR;
					gammaLevelControl.updateDisplay(false);
				}
				enableControl(gammaLevelControl, true, imageData.GammaEnabled);
				enableControl(cmbGammaType, true, false);
			}
			// Enable states are set after the values, so a disabled control still shows its last
			// filled value.
			enableControl(brightnessLevelControl, true, imageData.BrightnessEnabled);
			enableControl(contrastLevelControl, true, imageData.ContrastEnabled);
		}

		///<summary>
		/// Checks to see if all devices selected show they support brightness
		///</summary>
		///<returns>FALSE if not supported, TRUE otherwise</returns>
		private bool isAllBrightnessEnabled() {
			DeviceManagerSDKWrap.Data.Image imageData;
			foreach (DeviceListItem tempItem in m_deviceList) {
				// Stops at the first device without brightness support; an empty list returns
				// true.
				imageData = tempItem.ImageData;
				if (!imageData.BrightnessEnabled)
					return false;
			}
			return true;
		}

		///<summary>
		/// Checks to see if all selected devices show the same brightness
		///</summary>
		///<returns>TRUE if devices are the same, FALSE otherwise</returns>
		private bool isEqualBrightness() {
			// Int32.MinValue marks "no previous value yet". Example: 40, 40, 55 returns false at the third
			// device, and a single device always returns true.
			int prevVal = Int32.MinValue;
			int currVal = -1;
			DeviceManagerSDKWrap.Data.Image imageData;
			foreach (DeviceListItem tempItem in m_deviceList) {
				imageData = tempItem.ImageData;
				currVal = imageData.Brightness.Value;
				if (prevVal != Int32.MinValue) {
					if (currVal != prevVal)
						return false;
				}
				prevVal = currVal;
			}
			return true;
		}

		///<summary>
		/// Checks to make sure all devices selected have an equal brightness range
		///</summary>
		///<returns>TRUE if all devices are equal, FALSE otherwise</returns>
		private bool isEqualBrightnessRange() {
			// Int32.MinValue marks "no previous range"; prevMin and prevMax are always set
			// together, so only prevMin is tested. A device with null ImageData makes the result
			// false.
			int prevMin = Int32.MinValue;
			int prevMax = Int32.MinValue;
			DeviceManagerSDKWrap.Data.Image imageData;
			foreach (DeviceListItem tempItem in m_deviceList) {
				imageData = tempItem.ImageData;
				if (imageData == null)
					return false;

				if (prevMin != Int32.MinValue) {
					if (prevMin != imageData.Brightness.Min || prevMax != imageData.Brightness.Max)
						return false;
				}
				prevMin = imageData.Brightness.Min;
				prevMax = imageData.Brightness.Max;
			}
			return true;
		}

		///<summary>
		/// Checks to see if all selected devices show they support contrast
		///</summary>
		///<returns>FALSE if not supported, TRUE otherwise</returns>
		private bool isAllContrastEnabled() {
			DeviceManagerSDKWrap.Data.Image imageData;
			foreach (DeviceListItem tempItem in m_deviceList) {
				imageData = tempItem.ImageData;
				if (!imageData.ContrastEnabled)
					return false;
			}
			return true;
		}

		///<summary>
		/// Checks to see if all selected devices show the same contrast
		///</summary>
		///<returns>TRUE if devices are the same, FALSE otherwise</returns>
		private bool isEqualContrast() {
			// Same sentinel rule as isEqualBrightness, applied to contrast values.
			int prevVal = Int32.MinValue;
			int currVal = -1;
			DeviceManagerSDKWrap.Data.Image imageData;
			foreach (DeviceListItem tempItem in m_deviceList) {
				imageData = tempItem.ImageData;
				currVal = imageData.Contrast.Value;
				if (prevVal != Int32.MinValue) {
					if (currVal != prevVal)
						return false;
				}
				prevVal = currVal;
			}
			return true;
		}

		///<summary>
		/// Checks to make sure all devices selected have an equal contrast range
		///</summary>
		///<returns>TRUE if all devices are equal, FALSE otherwise</returns>
		private bool isEqualContrastRange() {
			// Same comparison as isEqualBrightnessRange, applied to the contrast min and max.
			int prevMin = Int32.MinValue;
			int prevMax = Int32.MinValue;
			DeviceManagerSDKWrap.Data.Image imageData;
			foreach (DeviceListItem tempItem in m_deviceList) {
				imageData = tempItem.ImageData;
				if (prevMin != Int32.MinValue) {
					if (prevMin != imageData.Contrast.Min || prevMax != imageData.Contrast.Max)
						return false;
				}
				prevMin = imageData.Contrast.Min;
				prevMax = imageData.Contrast.Max;
			}
			return true;
		}

		///<summary>
		/// Checks to see if all selected devices show they support gamma
		///</summary>
		///<returns>FALSE if not supported, TRUE otherwise</returns>
		private bool isAllGammaEnabled() {
			DeviceManagerSDKWrap.Data.Image imageData;
			foreach (DeviceListItem tempItem in m_deviceList) {
				imageData = tempItem.ImageData;
				if (!imageData.GammaEnabled)
					return false;
			}
			return true;
		}

		///<summary>
		/// Checks to say that all selected devices show the same gamma value
		///</summary>
		///<returns>TRUE if devices are the same, FALSE otherwise</returns>
		private bool isEqualGamma() {
			// Gamma-table devices whose type is not 2 copy prevVal and so never cause a mismatch.
			// Example: Komodo at 220, Mobius at type 0, then Mobius at type 2 with 220 returns
			// true; 180 instead returns false. If the first device is not custom, the next device
			// becomes the reference.
			int prevVal = -1;
			int currVal = -1;
			foreach (DeviceListItem tempItem in m_deviceList) {
				if (tempItem.isKomodo()) {
					currVal = tempItem.ImageData.Gamma.Value;
				}
				else {
					if (tempItem.GammaData.Type.Value == 2) {
						currVal = tempItem.GammaData.GammaCorrection.Value;
					}
					else {
						//only checks the Gamma Correction settings so all the Gammas of 2.2 shoudl be equal.
						currVal = prevVal;
					}
				}
				if (prevVal != -1) {
					if (currVal != prevVal)
						return false;
				}
				prevVal = currVal;
			}
			return true;
		}
		#endregion

		#region Contrast/Brightness/Gamma Bar Methods
			///<summary>
			/// Updates the contrast bar on the UI whenever necessary
			///</summary>
			///<param name="imageData">Image object holding information about the contrast bar</param>
			private void updateContrastBar(DeviceManagerSDKWrap.Data.Image imageData) {
				// Records each device's starting CurrentImageContrast for later bar drags. After
				// sorting, First and Last are the selection's lowest and highest values; the range
				// comes from the Image data passed in. Example: 40, 55 and 47 give a span of 40 to
				// 55.
				List<int> contrastValues = new List<int>();
				DeviceManagerSDKWrap.Data.Image deviceImageData;
				foreach (DeviceListItem device in m_deviceList) {
					deviceImageData = device.ImageData;
					device.CurrentImageContrast = deviceImageData.Contrast.Value;
					contrastValues.Add(deviceImageData.Contrast.Value);
				}
				contrastValues.Sort();
				setScrollBarValues(contrastBar, imageData.Contrast.Min, imageData.Contrast.Max, contrastValues.First(), contrastValues.Last());
			}

			///<summary>
			/// Updates the brightness bar on the UI when necessary
			///</summary>
			///<param name="imageData">Image object holding the brightness bar's information</param>
			private void updateBrightnessBar(DeviceManagerSDKWrap.Data.Image imageData) {
				// Same steps as the contrast bar, using the brightness values and the brightness
				// range of the Image data passed in.
				List<int> brightnessValues = new List<int>();
				DeviceManagerSDKWrap.Data.Image deviceImageData;
				foreach (DeviceListItem device in m_deviceList) {
					deviceImageData = device.ImageData;
					device.CurrentImageBrightness = deviceImageData.Brightness.Value;
					brightnessValues.Add(deviceImageData.Brightness.Value);
				}
				brightnessValues.Sort();
				setScrollBarValues(brightnessBar, imageData.Brightness.Min, imageData.Brightness.Max, brightnessValues.First(), brightnessValues.Last());
			}

			///<summary>
			/// Updates the gamma bar on the UI when necessary
			///</summary>
			private void updateGammaBar() {
				// Komodo contributes Image.Gamma and other devices contribute GammaValue; the
				// slider path uses GammaCorrection instead.
				List<int> gammaValues = new List<int>();
				int value;
				foreach (DeviceListItem device in m_deviceList) {
					if (device.isKomodo()) {
						DeviceManagerSDKWrap.Data.Image imageData = device.ImageData;
						device.CurrentImageGamma = imageData.Gamma.Value;
						value = imageData.Gamma.Value;
					}
					else {
						DeviceManagerSDKWrap.Data.Gamma gammaData = device.GammaData;
						device.CurrentImageGamma = gammaData.GammaValue.Value;
						value = gammaData.GammaValue.Value;
					}
					gammaValues.Add(value);
				}
				gammaValues.Sort();
				// The bar range is a fixed 100 to 300 rather than a device-reported min and max.
				setScrollBarValues(gammaBar, 100, 300, gammaValues.First(), gammaValues.Last());
			}

		#endregion

		#region ResizeMethod

		///<summary>
		/// Adjusts the text box size for all controls on the panel when the panel is resized.
		/// Additionally resizes the label size for each control.
		///</summary>
		///<param name="sender">Reference to the calling object</param>
		///<param name="e">Data stored in the calling object</param>
		private void Image_SizeChanged(object sender, EventArgs e) {
			// Colour level rows get 60-pixel labels and the contrast page rows 100, applied again
			// on every resize.
			redBlackLevelControl.setFixedLabelSize(60);
			redBlackLevelControl.setFixedTextBoxSize();
			greenBlackLevelControl.setFixedLabelSize(60);
			greenBlackLevelControl.setFixedTextBoxSize();
			blueBlackLevelControl.setFixedLabelSize(60);
			blueBlackLevelControl.setFixedTextBoxSize();
			redDriveLevelControl.setFixedLabelSize(60);
			redDriveLevelControl.setFixedTextBoxSize();
			greenDriveLevelControl.setFixedLabelSize(60);
			greenDriveLevelControl.setFixedTextBoxSize();
			blueDriveLevelControl.setFixedLabelSize(60);
			blueDriveLevelControl.setFixedTextBoxSize();

			contrastLevelControl.setFixedLabelSize(100);
			contrastLevelControl.setFixedTextBoxSize();
			brightnessLevelControl.setFixedLabelSize(100);
			brightnessLevelControl.setFixedTextBoxSize();
			gammaLevelControl.setFixedLabelSize(100);
			gammaLevelControl.setFixedTextBoxSize();
		
		}
		 #endregion

		/// <summary>
		/// Disables any controls that pertain to the slider and value controls so there's no conflicts.
		/// </summary>
		private void disableSliderBarControls() {

			// Used on the no-signal path: the level groups are disabled and all three spread bars
			// and their panels are hidden.
			enableAutoLevelComponents(false);


			//bar panels
			enableControl(contrastBarPanel, false, false);
			enableControl(brightnessBarPanel, false, false);
			enableControl(gammaBarPanel, false, false);

			//bars
			enableControl(contrastBar, false, false);
			enableControl(brightnessBar, false, false);
			enableControl(gammaBar, false, false);

			//dont disable power image controls cause they're already disabled w/ auto levels disabled
		}



		private void cmbGammaType_SelectedIndexChanged(object sender, EventArgs e) {
			// Returns at once for selection changes made by code while the ignore flag is raised.
			if (m_ignoreGammaComboEvents)
				return;

			// Only Mobius and Wild devices receive the type, and SelectedIndex is written directly
			// as Type, so "Custom" at index 2 becomes type 2. updateDisplay(false) then
			// re-evaluates whether the gamma slider is enabled.
			if (m_deviceList.Count > 0) {
				for (int index = 0; index < m_deviceList.Count; ++index) {
					if (m_deviceList[index].isMobius() || m_deviceList[index].isWild()) {
						m_deviceList[index].GammaData.Type.Value = cmbGammaType.SelectedIndex;
						m_deviceList[index].GammaData.updateProjector(DeviceManagerSDKWrap.Data.Gamma.TYPE);
					}
				}
				updateDisplay(false);
			}
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Container for components that need disposal, such as kryptonManager; Dispose releases
		/// it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel backPanel;
		private ComponentFactory.Krypton.Navigator.KryptonNavigator kryptonNavigatorImage;
		private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPageImageAutoLevels;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblAutoLevelsWarning;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerImageDriveLevels;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckBox chkAutoLevels;
		private ComponentFactory.Krypton.Toolkit.KryptonButton setWhiteButton;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroupPowerImageBlackLevels;
		private ComponentFactory.Krypton.Navigator.KryptonPage kryptonPageImageContrast;
		private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPowerImageContrastContrast;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPowerImageContrastGamma;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblPowerImageContrastBrightness;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblContrastWarning;
		private SubTabs.IntValueControl blueDriveLevelControl;
		private SubTabs.IntValueControl greenDriveLevelControl;
		private SubTabs.IntValueControl redDriveLevelControl;
		private SubTabs.IntValueControl blueBlackLevelControl;
		private SubTabs.IntValueControl greenBlackLevelControl;
		private SubTabs.IntValueControl redBlackLevelControl;
		private SubTabs.DblValueControl brightnessLevelControl;
		private SubTabs.DblValueControl gammaLevelControl;
		private SubTabs.DblValueControl contrastLevelControl;
		/// <summary>
		/// These spread bars carry the Offset and BaseValue used by the multi-device setters, and
		/// their MouseUp events are wired in InitializeComponent.
		/// </summary>
		private ZenrolioScrollBar contrastBar;
		private ZenrolioScrollBar gammaBar;
		private ZenrolioScrollBar brightnessBar;
		private ComponentFactory.Krypton.Toolkit.KryptonLabel lblGammaType;
		private ComponentFactory.Krypton.Toolkit.KryptonComboBox cmbGammaType;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TableLayoutPanel darkLevelsTableLayout;
		private System.Windows.Forms.TableLayoutPanel driveLevelTableLayout;
		private System.Windows.Forms.TableLayoutPanel contrastTableLayoutPanel;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TableLayoutPanel contrastSettingsTableLayout;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel whiteButtonPanel;
		private System.Windows.Forms.Panel enableAutoLevelPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel contrastBarPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel brightnessBarPanel;
		private ComponentFactory.Krypton.Toolkit.KryptonPanel gammaBarPanel;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// components is disposed only on an explicit dispose and only when it exists;
			// base.Dispose always runs afterwards.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.kryptonManager = new ComponentFactory.Krypton.Toolkit.KryptonManager(this.components);
			this.backPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.kryptonNavigatorImage = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
			this.kryptonPageImageAutoLevels = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lblAutoLevelsWarning = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.kryptonHeaderGroupPowerImageDriveLevels = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.driveLevelTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.blueDriveLevelControl = new SubTabs.IntValueControl();
			this.redDriveLevelControl = new SubTabs.IntValueControl();
			this.greenDriveLevelControl = new SubTabs.IntValueControl();
			this.enableAutoLevelPanel = new System.Windows.Forms.Panel();
			this.chkAutoLevels = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.kryptonHeaderGroupPowerImageBlackLevels = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.darkLevelsTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.blueBlackLevelControl = new SubTabs.IntValueControl();
			this.redBlackLevelControl = new SubTabs.IntValueControl();
			this.greenBlackLevelControl = new SubTabs.IntValueControl();
			this.whiteButtonPanel = new System.Windows.Forms.Panel();
			this.setWhiteButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
			this.kryptonPageImageContrast = new ComponentFactory.Krypton.Navigator.KryptonPage();
			this.contrastTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
			this.contrastSettingsTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.panel7 = new System.Windows.Forms.Panel();
			this.gammaBarPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.gammaBar = new ZenrolioScrollBar();
			this.gammaLevelControl = new SubTabs.DblValueControl();
			this.panel6 = new System.Windows.Forms.Panel();
			this.cmbGammaType = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.brightnessBarPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.brightnessBar = new ZenrolioScrollBar();
			this.brightnessLevelControl = new SubTabs.DblValueControl();
			this.lblPowerImageContrastContrast = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblGammaType = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblPowerImageContrastBrightness = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.lblPowerImageContrastGamma = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.contrastLevelControl = new SubTabs.DblValueControl();
			this.contrastBarPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
			this.contrastBar = new ZenrolioScrollBar();
			this.lblContrastWarning = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
			((System.ComponentModel.ISupportInitialize)(this.backPanel)).BeginInit();
			this.backPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonNavigatorImage)).BeginInit();
			this.kryptonNavigatorImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPageImageAutoLevels)).BeginInit();
			this.kryptonPageImageAutoLevels.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerImageDriveLevels)).BeginInit();
			this.kryptonHeaderGroupPowerImageDriveLevels.Panel.SuspendLayout();
			this.kryptonHeaderGroupPowerImageDriveLevels.SuspendLayout();
			this.driveLevelTableLayout.SuspendLayout();
			this.enableAutoLevelPanel.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerImageBlackLevels)).BeginInit();
			this.kryptonHeaderGroupPowerImageBlackLevels.Panel.SuspendLayout();
			this.kryptonHeaderGroupPowerImageBlackLevels.SuspendLayout();
			this.darkLevelsTableLayout.SuspendLayout();
			this.whiteButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPageImageContrast)).BeginInit();
			this.kryptonPageImageContrast.SuspendLayout();
			this.contrastTableLayoutPanel.SuspendLayout();
			this.panel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
			this.kryptonHeaderGroup1.Panel.SuspendLayout();
			this.kryptonHeaderGroup1.SuspendLayout();
			this.contrastSettingsTableLayout.SuspendLayout();
			this.panel7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gammaBarPanel)).BeginInit();
			this.gammaBarPanel.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.brightnessBarPanel)).BeginInit();
			this.brightnessBarPanel.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.contrastBarPanel)).BeginInit();
			this.contrastBarPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// backPanel
			// 
			this.backPanel.Controls.Add(this.kryptonNavigatorImage);
			this.backPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.backPanel.Location = new System.Drawing.Point(0, 0);
			this.backPanel.Name = "backPanel";
			this.backPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.backPanel.Size = new System.Drawing.Size(1055, 550);
			this.backPanel.TabIndex = 0;
			// 
			// kryptonNavigatorImage
			// 
			this.kryptonNavigatorImage.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
			this.kryptonNavigatorImage.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
			this.kryptonNavigatorImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonNavigatorImage.Location = new System.Drawing.Point(0, 0);
			this.kryptonNavigatorImage.Name = "kryptonNavigatorImage";
			this.kryptonNavigatorImage.PageBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.kryptonNavigatorImage.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
				this.kryptonPageImageAutoLevels,
				this.kryptonPageImageContrast});
			this.kryptonNavigatorImage.Panel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.kryptonNavigatorImage.SelectedIndex = 1;
			this.kryptonNavigatorImage.Size = new System.Drawing.Size(1055, 550);
			this.kryptonNavigatorImage.TabIndex = 1;
			this.kryptonNavigatorImage.Text = "kryptonNavigatorImage";
			// 
			// kryptonPageImageAutoLevels
			// 
			this.kryptonPageImageAutoLevels.Controls.Add(this.tableLayoutPanel1);
			this.kryptonPageImageAutoLevels.LastVisibleSet = true;
			this.kryptonPageImageAutoLevels.MinimumSize = new System.Drawing.Size(50, 50);
			this.kryptonPageImageAutoLevels.Name = "kryptonPageImageAutoLevels";
			this.kryptonPageImageAutoLevels.Size = new System.Drawing.Size(1053, 524);
			this.kryptonPageImageAutoLevels.Text = "Auto Levels";
			this.kryptonPageImageAutoLevels.ToolTipTitle = "Page ToolTip";
			this.kryptonPageImageAutoLevels.UniqueName = "B5D549686E6949BFB5D549686E6949BF";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Controls.Add(this.lblAutoLevelsWarning, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(1053, 524);
			this.tableLayoutPanel1.TabIndex = 23;
			// 
			// lblAutoLevelsWarning
			// 
			this.lblAutoLevelsWarning.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAutoLevelsWarning.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAutoLevelsWarning.Location = new System.Drawing.Point(3, 477);
			this.lblAutoLevelsWarning.Name = "lblAutoLevelsWarning";
			this.lblAutoLevelsWarning.Size = new System.Drawing.Size(1047, 44);
			this.lblAutoLevelsWarning.StateNormal.LongText.Color1 = System.Drawing.Color.Red;
			this.lblAutoLevelsWarning.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
			this.lblAutoLevelsWarning.TabIndex = 22;
			this.lblAutoLevelsWarning.Values.Text = "WARNING:";
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.panel2, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.enableAutoLevelPanel, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.panel1, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.whiteButtonPanel, 1, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(1047, 468);
			this.tableLayoutPanel2.TabIndex = 23;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.kryptonHeaderGroupPowerImageDriveLevels);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(526, 33);
			this.panel2.Name = "panel2";
			this.panel2.Padding = new System.Windows.Forms.Padding(15);
			this.panel2.Size = new System.Drawing.Size(518, 432);
			this.panel2.TabIndex = 25;
			// 
			// kryptonHeaderGroupPowerImageDriveLevels
			// 
			this.kryptonHeaderGroupPowerImageDriveLevels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonHeaderGroupPowerImageDriveLevels.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.kryptonHeaderGroupPowerImageDriveLevels.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroupPowerImageDriveLevels.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroupPowerImageDriveLevels.Location = new System.Drawing.Point(15, 15);
			this.kryptonHeaderGroupPowerImageDriveLevels.Name = "kryptonHeaderGroupPowerImageDriveLevels";
			this.kryptonHeaderGroupPowerImageDriveLevels.Panel.Controls.Add(this.driveLevelTableLayout);
			this.kryptonHeaderGroupPowerImageDriveLevels.Size = new System.Drawing.Size(488, 402);
			this.kryptonHeaderGroupPowerImageDriveLevels.TabIndex = 8;
			this.kryptonHeaderGroupPowerImageDriveLevels.ValuesPrimary.Heading = "Drive Levels";
			this.kryptonHeaderGroupPowerImageDriveLevels.ValuesPrimary.Image = null;
			this.kryptonHeaderGroupPowerImageDriveLevels.ValuesSecondary.Heading = "";
			// 
			// driveLevelTableLayout
			// 
			this.driveLevelTableLayout.BackColor = System.Drawing.Color.Transparent;
			this.driveLevelTableLayout.ColumnCount = 1;
			this.driveLevelTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.driveLevelTableLayout.Controls.Add(this.blueDriveLevelControl, 0, 2);
			this.driveLevelTableLayout.Controls.Add(this.redDriveLevelControl, 0, 0);
			this.driveLevelTableLayout.Controls.Add(this.greenDriveLevelControl, 0, 1);
			this.driveLevelTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.driveLevelTableLayout.Location = new System.Drawing.Point(0, 0);
			this.driveLevelTableLayout.Name = "driveLevelTableLayout";
			this.driveLevelTableLayout.RowCount = 4;
			this.driveLevelTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.driveLevelTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.driveLevelTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.driveLevelTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.driveLevelTableLayout.Size = new System.Drawing.Size(486, 380);
			this.driveLevelTableLayout.TabIndex = 4;
			// 
			// blueDriveLevelControl
			// 
			this.blueDriveLevelControl.DeviceMonitorManager = null;
			this.blueDriveLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.blueDriveLevelControl.ForceRefreshNextUpdate = false;
			this.blueDriveLevelControl.LabelDisplayPercentage = 20;
			this.blueDriveLevelControl.LabelText = "Blue";
			this.blueDriveLevelControl.Location = new System.Drawing.Point(3, 133);
			this.blueDriveLevelControl.Name = "blueDriveLevelControl";
			this.blueDriveLevelControl.ParentTab = null;
			this.blueDriveLevelControl.Size = new System.Drawing.Size(480, 59);
			this.blueDriveLevelControl.SliderDisplayPercentage = 65;
			this.blueDriveLevelControl.TabIndex = 3;
			this.blueDriveLevelControl.TextDisplayPercentage = 15;
			this.blueDriveLevelControl.UpdatingPanel = false;
			this.blueDriveLevelControl.Values = null;
			// 
			// redDriveLevelControl
			// 
			this.redDriveLevelControl.DeviceMonitorManager = null;
			this.redDriveLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.redDriveLevelControl.ForceRefreshNextUpdate = false;
			this.redDriveLevelControl.LabelDisplayPercentage = 20;
			this.redDriveLevelControl.LabelText = "Red";
			this.redDriveLevelControl.Location = new System.Drawing.Point(3, 3);
			this.redDriveLevelControl.Name = "redDriveLevelControl";
			this.redDriveLevelControl.ParentTab = null;
			this.redDriveLevelControl.Size = new System.Drawing.Size(480, 59);
			this.redDriveLevelControl.SliderDisplayPercentage = 65;
			this.redDriveLevelControl.TabIndex = 1;
			this.redDriveLevelControl.TextDisplayPercentage = 15;
			this.redDriveLevelControl.UpdatingPanel = false;
			this.redDriveLevelControl.Values = null;
			// 
			// greenDriveLevelControl
			// 
			this.greenDriveLevelControl.DeviceMonitorManager = null;
			this.greenDriveLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.greenDriveLevelControl.ForceRefreshNextUpdate = false;
			this.greenDriveLevelControl.LabelDisplayPercentage = 20;
			this.greenDriveLevelControl.LabelText = "Green";
			this.greenDriveLevelControl.Location = new System.Drawing.Point(3, 68);
			this.greenDriveLevelControl.Name = "greenDriveLevelControl";
			this.greenDriveLevelControl.ParentTab = null;
			this.greenDriveLevelControl.Size = new System.Drawing.Size(480, 59);
			this.greenDriveLevelControl.SliderDisplayPercentage = 65;
			this.greenDriveLevelControl.TabIndex = 2;
			this.greenDriveLevelControl.TextDisplayPercentage = 15;
			this.greenDriveLevelControl.UpdatingPanel = false;
			this.greenDriveLevelControl.Values = null;
			// 
			// enableAutoLevelPanel
			// 
			this.enableAutoLevelPanel.Controls.Add(this.chkAutoLevels);
			this.enableAutoLevelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.enableAutoLevelPanel.Location = new System.Drawing.Point(0, 0);
			this.enableAutoLevelPanel.Margin = new System.Windows.Forms.Padding(0);
			this.enableAutoLevelPanel.Name = "enableAutoLevelPanel";
			this.enableAutoLevelPanel.Size = new System.Drawing.Size(523, 30);
			this.enableAutoLevelPanel.TabIndex = 26;
			// 
			// chkAutoLevels
			// 
			this.chkAutoLevels.Location = new System.Drawing.Point(18, 3);
			this.chkAutoLevels.Name = "chkAutoLevels";
			this.chkAutoLevels.Size = new System.Drawing.Size(117, 19);
			this.chkAutoLevels.TabIndex = 1;
			this.chkAutoLevels.Values.Text = "Enable Auto Levels";
			this.chkAutoLevels.CheckedChanged += new System.EventHandler(this.chkAutoLevels_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.kryptonHeaderGroupPowerImageBlackLevels);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 33);
			this.panel1.Name = "panel1";
			this.panel1.Padding = new System.Windows.Forms.Padding(15);
			this.panel1.Size = new System.Drawing.Size(517, 432);
			this.panel1.TabIndex = 24;
			// 
			// kryptonHeaderGroupPowerImageBlackLevels
			// 
			this.kryptonHeaderGroupPowerImageBlackLevels.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonHeaderGroupPowerImageBlackLevels.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.kryptonHeaderGroupPowerImageBlackLevels.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroupPowerImageBlackLevels.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroupPowerImageBlackLevels.Location = new System.Drawing.Point(15, 15);
			this.kryptonHeaderGroupPowerImageBlackLevels.Name = "kryptonHeaderGroupPowerImageBlackLevels";
			this.kryptonHeaderGroupPowerImageBlackLevels.Panel.Controls.Add(this.darkLevelsTableLayout);
			this.kryptonHeaderGroupPowerImageBlackLevels.Size = new System.Drawing.Size(487, 402);
			this.kryptonHeaderGroupPowerImageBlackLevels.TabIndex = 2;
			this.kryptonHeaderGroupPowerImageBlackLevels.ValuesPrimary.Heading = "Dark Levels";
			this.kryptonHeaderGroupPowerImageBlackLevels.ValuesPrimary.Image = null;
			this.kryptonHeaderGroupPowerImageBlackLevels.ValuesSecondary.Heading = "";
			// 
			// darkLevelsTableLayout
			// 
			this.darkLevelsTableLayout.BackColor = System.Drawing.Color.Transparent;
			this.darkLevelsTableLayout.ColumnCount = 1;
			this.darkLevelsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.darkLevelsTableLayout.Controls.Add(this.blueBlackLevelControl, 0, 2);
			this.darkLevelsTableLayout.Controls.Add(this.redBlackLevelControl, 0, 0);
			this.darkLevelsTableLayout.Controls.Add(this.greenBlackLevelControl, 0, 1);
			this.darkLevelsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.darkLevelsTableLayout.Location = new System.Drawing.Point(0, 0);
			this.darkLevelsTableLayout.Name = "darkLevelsTableLayout";
			this.darkLevelsTableLayout.RowCount = 4;
			this.darkLevelsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.darkLevelsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.darkLevelsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
			this.darkLevelsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.darkLevelsTableLayout.Size = new System.Drawing.Size(485, 380);
			this.darkLevelsTableLayout.TabIndex = 3;
			// 
			// blueBlackLevelControl
			// 
			this.blueBlackLevelControl.DeviceMonitorManager = null;
			this.blueBlackLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.blueBlackLevelControl.ForceRefreshNextUpdate = false;
			this.blueBlackLevelControl.LabelDisplayPercentage = 20;
			this.blueBlackLevelControl.LabelText = "Blue";
			this.blueBlackLevelControl.Location = new System.Drawing.Point(3, 133);
			this.blueBlackLevelControl.Name = "blueBlackLevelControl";
			this.blueBlackLevelControl.ParentTab = null;
			this.blueBlackLevelControl.Size = new System.Drawing.Size(479, 59);
			this.blueBlackLevelControl.SliderDisplayPercentage = 65;
			this.blueBlackLevelControl.TabIndex = 2;
			this.blueBlackLevelControl.TextDisplayPercentage = 15;
			this.blueBlackLevelControl.UpdatingPanel = false;
			this.blueBlackLevelControl.Values = null;
			// 
			// redBlackLevelControl
			// 
			this.redBlackLevelControl.DeviceMonitorManager = null;
			this.redBlackLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.redBlackLevelControl.ForceRefreshNextUpdate = false;
			this.redBlackLevelControl.LabelDisplayPercentage = 20;
			this.redBlackLevelControl.LabelText = "Red";
			this.redBlackLevelControl.Location = new System.Drawing.Point(3, 3);
			this.redBlackLevelControl.Name = "redBlackLevelControl";
			this.redBlackLevelControl.ParentTab = null;
			this.redBlackLevelControl.Size = new System.Drawing.Size(479, 59);
			this.redBlackLevelControl.SliderDisplayPercentage = 65;
			this.redBlackLevelControl.TabIndex = 0;
			this.redBlackLevelControl.TextDisplayPercentage = 15;
			this.redBlackLevelControl.UpdatingPanel = false;
			this.redBlackLevelControl.Values = null;
			// 
			// greenBlackLevelControl
			// 
			this.greenBlackLevelControl.DeviceMonitorManager = null;
			this.greenBlackLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.greenBlackLevelControl.ForceRefreshNextUpdate = false;
			this.greenBlackLevelControl.LabelDisplayPercentage = 20;
			this.greenBlackLevelControl.LabelText = "Green";
			this.greenBlackLevelControl.Location = new System.Drawing.Point(3, 68);
			this.greenBlackLevelControl.Name = "greenBlackLevelControl";
			this.greenBlackLevelControl.ParentTab = null;
			this.greenBlackLevelControl.Size = new System.Drawing.Size(479, 59);
			this.greenBlackLevelControl.SliderDisplayPercentage = 65;
			this.greenBlackLevelControl.TabIndex = 1;
			this.greenBlackLevelControl.TextDisplayPercentage = 15;
			this.greenBlackLevelControl.UpdatingPanel = false;
			this.greenBlackLevelControl.Values = null;
			// 
			// whiteButtonPanel
			// 
			this.whiteButtonPanel.Controls.Add(this.setWhiteButton);
			this.whiteButtonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.whiteButtonPanel.Location = new System.Drawing.Point(523, 0);
			this.whiteButtonPanel.Margin = new System.Windows.Forms.Padding(0);
			this.whiteButtonPanel.Name = "whiteButtonPanel";
			this.whiteButtonPanel.Size = new System.Drawing.Size(524, 30);
			this.whiteButtonPanel.TabIndex = 26;
			// 
			// setWhiteButton
			// 
			this.setWhiteButton.Enabled = false;
			this.setWhiteButton.Location = new System.Drawing.Point(18, 0);
			this.setWhiteButton.Name = "setWhiteButton";
			this.setWhiteButton.Size = new System.Drawing.Size(165, 30);
			this.setWhiteButton.TabIndex = 7;
			this.setWhiteButton.Values.Text = "Remove Auto Color";
			this.setWhiteButton.Click += new System.EventHandler(this.setWhiteButton_Click);
			// 
			// kryptonPageImageContrast
			// 
			this.kryptonPageImageContrast.Controls.Add(this.contrastTableLayoutPanel);
			this.kryptonPageImageContrast.LastVisibleSet = true;
			this.kryptonPageImageContrast.MinimumSize = new System.Drawing.Size(50, 50);
			this.kryptonPageImageContrast.Name = "kryptonPageImageContrast";
			this.kryptonPageImageContrast.Size = new System.Drawing.Size(1053, 524);
			this.kryptonPageImageContrast.Text = "Contrast";
			this.kryptonPageImageContrast.ToolTipTitle = "Page ToolTip";
			this.kryptonPageImageContrast.UniqueName = "F41C7E8B7F704873F41C7E8B7F704873";
			// 
			// contrastTableLayoutPanel
			// 
			this.contrastTableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.contrastTableLayoutPanel.ColumnCount = 1;
			this.contrastTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.contrastTableLayoutPanel.Controls.Add(this.panel3, 0, 0);
			this.contrastTableLayoutPanel.Controls.Add(this.lblContrastWarning, 0, 1);
			this.contrastTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contrastTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.contrastTableLayoutPanel.Name = "contrastTableLayoutPanel";
			this.contrastTableLayoutPanel.RowCount = 2;
			this.contrastTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.contrastTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.contrastTableLayoutPanel.Size = new System.Drawing.Size(1053, 524);
			this.contrastTableLayoutPanel.TabIndex = 30;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.kryptonHeaderGroup1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Margin = new System.Windows.Forms.Padding(0);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(15);
			this.panel3.Size = new System.Drawing.Size(1053, 474);
			this.panel3.TabIndex = 31;
			// 
			// kryptonHeaderGroup1
			// 
			this.kryptonHeaderGroup1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonHeaderGroup1.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Secondary;
			this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
			this.kryptonHeaderGroup1.Location = new System.Drawing.Point(15, 15);
			this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
			this.kryptonHeaderGroup1.Panel.Controls.Add(this.contrastSettingsTableLayout);
			this.kryptonHeaderGroup1.Size = new System.Drawing.Size(1023, 444);
			this.kryptonHeaderGroup1.TabIndex = 28;
			this.kryptonHeaderGroup1.ValuesPrimary.Heading = "Settings";
			this.kryptonHeaderGroup1.ValuesPrimary.Image = null;
			// 
			// contrastSettingsTableLayout
			// 
			this.contrastSettingsTableLayout.BackColor = System.Drawing.Color.Transparent;
			this.contrastSettingsTableLayout.ColumnCount = 2;
			this.contrastSettingsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
			this.contrastSettingsTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.contrastSettingsTableLayout.Controls.Add(this.panel7, 1, 3);
			this.contrastSettingsTableLayout.Controls.Add(this.panel6, 1, 2);
			this.contrastSettingsTableLayout.Controls.Add(this.panel5, 1, 1);
			this.contrastSettingsTableLayout.Controls.Add(this.lblPowerImageContrastContrast, 0, 0);
			this.contrastSettingsTableLayout.Controls.Add(this.lblGammaType, 0, 2);
			this.contrastSettingsTableLayout.Controls.Add(this.lblPowerImageContrastBrightness, 0, 1);
			this.contrastSettingsTableLayout.Controls.Add(this.lblPowerImageContrastGamma, 0, 3);
			this.contrastSettingsTableLayout.Controls.Add(this.panel4, 1, 0);
			this.contrastSettingsTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contrastSettingsTableLayout.Location = new System.Drawing.Point(0, 0);
			this.contrastSettingsTableLayout.Name = "contrastSettingsTableLayout";
			this.contrastSettingsTableLayout.RowCount = 5;
			this.contrastSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.contrastSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.contrastSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.contrastSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
			this.contrastSettingsTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.contrastSettingsTableLayout.Size = new System.Drawing.Size(1021, 422);
			this.contrastSettingsTableLayout.TabIndex = 30;
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.gammaBarPanel);
			this.panel7.Controls.Add(this.gammaLevelControl);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel7.Location = new System.Drawing.Point(115, 126);
			this.panel7.Margin = new System.Windows.Forms.Padding(0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(906, 48);
			this.panel7.TabIndex = 33;
			// 
			// gammaBarPanel
			// 
			this.gammaBarPanel.Controls.Add(this.gammaBar);
			this.gammaBarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gammaBarPanel.Location = new System.Drawing.Point(0, 0);
			this.gammaBarPanel.Margin = new System.Windows.Forms.Padding(0);
			this.gammaBarPanel.Name = "gammaBarPanel";
			this.gammaBarPanel.Padding = new System.Windows.Forms.Padding(10, 8, 30, 20);
			this.gammaBarPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.gammaBarPanel.Size = new System.Drawing.Size(906, 48);
			this.gammaBarPanel.TabIndex = 0;
			// 
			// gammaBar
			// 
			this.gammaBar.BackColor = System.Drawing.Color.Transparent;
			this.gammaBar.BarInnerColor = System.Drawing.Color.FromArgb(116, 149, 192);
			this.gammaBar.BarOuterColor = System.Drawing.Color.FromArgb(116, 149, 192);
			this.gammaBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.gammaBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gammaBar.LargeChange = 5u;
			this.gammaBar.Location = new System.Drawing.Point(10, 8);
			this.gammaBar.Margin = new System.Windows.Forms.Padding(0);
			this.gammaBar.Name = "gammaBar";
			this.gammaBar.Size = new System.Drawing.Size(866, 20);
			this.gammaBar.SmallChange = 1u;
			this.gammaBar.TabIndex = 6;
			this.gammaBar.Text = "zenrolioScrollBar1";
			this.gammaBar.TextConversionFactor = 1;
			this.gammaBar.TextFrequency = 100;
			this.gammaBar.ThumbInnerColor = System.Drawing.Color.FromArgb(182, 192, 216);
			this.gammaBar.ThumbOuterColor = System.Drawing.Color.FromArgb(229, 234, 238);
			this.gammaBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.gammaBar.TickFrequency = 50;
			this.gammaBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gammaBar_MouseUp);
			// 
			// gammaLevelControl
			// 
			this.gammaLevelControl.DeviceMonitorManager = null;
			this.gammaLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gammaLevelControl.ForceRefreshNextUpdate = false;
			this.gammaLevelControl.LabelDisplayPercentage = 1;
			this.gammaLevelControl.LabelText = "";
			this.gammaLevelControl.Location = new System.Drawing.Point(0, 0);
			this.gammaLevelControl.Name = "gammaLevelControl";
			this.gammaLevelControl.ParentTab = null;
			this.gammaLevelControl.Size = new System.Drawing.Size(906, 48);
			this.gammaLevelControl.SliderDisplayPercentage = 65;
			this.gammaLevelControl.TabIndex = 25;
			this.gammaLevelControl.TextBoxDecimalPlaces = 2;
			this.gammaLevelControl.TextDisplayPercentage = 17;
			this.gammaLevelControl.UpdatingPanel = false;
			this.gammaLevelControl.Values = null;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.cmbGammaType);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel6.Location = new System.Drawing.Point(115, 96);
			this.panel6.Margin = new System.Windows.Forms.Padding(0);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(906, 30);
			this.panel6.TabIndex = 32;
			// 
			// cmbGammaType
			// 
			this.cmbGammaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGammaType.DropDownWidth = 115;
			this.cmbGammaType.Items.AddRange(new object[] {
				"Standard",
				"2.22",
				"Custom"});
			this.cmbGammaType.Location = new System.Drawing.Point(3, 5);
			this.cmbGammaType.Name = "cmbGammaType";
			this.cmbGammaType.Size = new System.Drawing.Size(169, 22);
			this.cmbGammaType.TabIndex = 28;
			this.cmbGammaType.SelectedIndexChanged += new System.EventHandler(this.cmbGammaType_SelectedIndexChanged);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.brightnessBarPanel);
			this.panel5.Controls.Add(this.brightnessLevelControl);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel5.Location = new System.Drawing.Point(115, 48);
			this.panel5.Margin = new System.Windows.Forms.Padding(0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(906, 48);
			this.panel5.TabIndex = 31;
			// 
			// brightnessBarPanel
			// 
			this.brightnessBarPanel.Controls.Add(this.brightnessBar);
			this.brightnessBarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.brightnessBarPanel.Location = new System.Drawing.Point(0, 0);
			this.brightnessBarPanel.Margin = new System.Windows.Forms.Padding(0);
			this.brightnessBarPanel.Name = "brightnessBarPanel";
			this.brightnessBarPanel.Padding = new System.Windows.Forms.Padding(10, 8, 30, 20);
			this.brightnessBarPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.brightnessBarPanel.Size = new System.Drawing.Size(906, 48);
			this.brightnessBarPanel.TabIndex = 24;
			// 
			// brightnessBar
			// 
			this.brightnessBar.BackColor = System.Drawing.Color.Transparent;
			this.brightnessBar.BarInnerColor = System.Drawing.Color.FromArgb(116, 149, 192);
			this.brightnessBar.BarOuterColor = System.Drawing.Color.FromArgb(116, 149, 192);
			this.brightnessBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.brightnessBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.brightnessBar.LargeChange = 5u;
			this.brightnessBar.Location = new System.Drawing.Point(10, 8);
			this.brightnessBar.Name = "brightnessBar";
			this.brightnessBar.Size = new System.Drawing.Size(866, 20);
			this.brightnessBar.SmallChange = 1u;
			this.brightnessBar.TabIndex = 4;
			this.brightnessBar.Text = "zenrolioScrollBar1";
			this.brightnessBar.TextConversionFactor = 1;
			this.brightnessBar.TextFrequency = 100;
			this.brightnessBar.ThumbInnerColor = System.Drawing.Color.FromArgb(182, 192, 216);
			this.brightnessBar.ThumbOuterColor = System.Drawing.Color.FromArgb(229, 234, 238);
			this.brightnessBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.brightnessBar.TickFrequency = 50;
			this.brightnessBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.brightnessBar_MouseUp);
			// 
			// brightnessLevelControl
			// 
			this.brightnessLevelControl.DeviceMonitorManager = null;
			this.brightnessLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.brightnessLevelControl.ForceRefreshNextUpdate = false;
			this.brightnessLevelControl.LabelDisplayPercentage = 1;
			this.brightnessLevelControl.LabelText = "";
			this.brightnessLevelControl.Location = new System.Drawing.Point(0, 0);
			this.brightnessLevelControl.Name = "brightnessLevelControl";
			this.brightnessLevelControl.ParentTab = null;
			this.brightnessLevelControl.Size = new System.Drawing.Size(906, 48);
			this.brightnessLevelControl.SliderDisplayPercentage = 65;
			this.brightnessLevelControl.TabIndex = 23;
			this.brightnessLevelControl.TextBoxDecimalPlaces = 1;
			this.brightnessLevelControl.TextDisplayPercentage = 17;
			this.brightnessLevelControl.UpdatingPanel = false;
			this.brightnessLevelControl.Values = null;
			// 
			// lblPowerImageContrastContrast
			// 
			this.lblPowerImageContrastContrast.AutoSize = false;
			this.lblPowerImageContrastContrast.Location = new System.Drawing.Point(0, 0);
			this.lblPowerImageContrastContrast.Margin = new System.Windows.Forms.Padding(0);
			this.lblPowerImageContrastContrast.Name = "lblPowerImageContrastContrast";
			this.lblPowerImageContrastContrast.Size = new System.Drawing.Size(115, 28);
			this.lblPowerImageContrastContrast.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.lblPowerImageContrastContrast.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.lblPowerImageContrastContrast.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
			this.lblPowerImageContrastContrast.TabIndex = 25;
			this.lblPowerImageContrastContrast.Values.Text = "Contrast";
			// 
			// lblGammaType
			// 
			this.lblGammaType.AutoSize = false;
			this.lblGammaType.Location = new System.Drawing.Point(3, 99);
			this.lblGammaType.Name = "lblGammaType";
			this.lblGammaType.Size = new System.Drawing.Size(109, 24);
			this.lblGammaType.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.lblGammaType.TabIndex = 29;
			this.lblGammaType.TabStop = false;
			this.lblGammaType.Values.Text = "Gamma Type";
			// 
			// lblPowerImageContrastBrightness
			// 
			this.lblPowerImageContrastBrightness.AutoSize = false;
			this.lblPowerImageContrastBrightness.Location = new System.Drawing.Point(0, 48);
			this.lblPowerImageContrastBrightness.Margin = new System.Windows.Forms.Padding(0);
			this.lblPowerImageContrastBrightness.Name = "lblPowerImageContrastBrightness";
			this.lblPowerImageContrastBrightness.Size = new System.Drawing.Size(115, 28);
			this.lblPowerImageContrastBrightness.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.lblPowerImageContrastBrightness.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.lblPowerImageContrastBrightness.TabIndex = 26;
			this.lblPowerImageContrastBrightness.Values.Text = "Brightness";
			// 
			// lblPowerImageContrastGamma
			// 
			this.lblPowerImageContrastGamma.AutoSize = false;
			this.lblPowerImageContrastGamma.Location = new System.Drawing.Point(0, 126);
			this.lblPowerImageContrastGamma.Margin = new System.Windows.Forms.Padding(0);
			this.lblPowerImageContrastGamma.Name = "lblPowerImageContrastGamma";
			this.lblPowerImageContrastGamma.Size = new System.Drawing.Size(115, 28);
			this.lblPowerImageContrastGamma.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.lblPowerImageContrastGamma.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
			this.lblPowerImageContrastGamma.TabIndex = 27;
			this.lblPowerImageContrastGamma.Values.Text = "Gamma";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.contrastLevelControl);
			this.panel4.Controls.Add(this.contrastBarPanel);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel4.Location = new System.Drawing.Point(115, 0);
			this.panel4.Margin = new System.Windows.Forms.Padding(0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(906, 48);
			this.panel4.TabIndex = 30;
			// 
			// contrastLevelControl
			// 
			this.contrastLevelControl.DeviceMonitorManager = null;
			this.contrastLevelControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contrastLevelControl.ForceRefreshNextUpdate = false;
			this.contrastLevelControl.LabelDisplayPercentage = 1;
			this.contrastLevelControl.LabelText = "";
			this.contrastLevelControl.Location = new System.Drawing.Point(0, 0);
			this.contrastLevelControl.Name = "contrastLevelControl";
			this.contrastLevelControl.ParentTab = null;
			this.contrastLevelControl.Size = new System.Drawing.Size(906, 48);
			this.contrastLevelControl.SliderDisplayPercentage = 65;
			this.contrastLevelControl.TabIndex = 24;
			this.contrastLevelControl.TextBoxDecimalPlaces = 1;
			this.contrastLevelControl.TextDisplayPercentage = 17;
			this.contrastLevelControl.UpdatingPanel = false;
			this.contrastLevelControl.Values = null;
			// 
			// contrastBarPanel
			// 
			this.contrastBarPanel.Controls.Add(this.contrastBar);
			this.contrastBarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contrastBarPanel.Location = new System.Drawing.Point(0, 0);
			this.contrastBarPanel.Name = "contrastBarPanel";
			this.contrastBarPanel.Padding = new System.Windows.Forms.Padding(10, 8, 30, 20);
			this.contrastBarPanel.PanelBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ControlRibbon;
			this.contrastBarPanel.Size = new System.Drawing.Size(906, 48);
			this.contrastBarPanel.TabIndex = 25;
			// 
			// contrastBar
			// 
			this.contrastBar.BackColor = System.Drawing.Color.Transparent;
			this.contrastBar.BarInnerColor = System.Drawing.Color.FromArgb(116, 149, 192);
			this.contrastBar.BarOuterColor = System.Drawing.Color.FromArgb(116, 149, 192);
			this.contrastBar.BorderRoundRectSize = new System.Drawing.Size(8, 8);
			this.contrastBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.contrastBar.LargeChange = 5u;
			this.contrastBar.Location = new System.Drawing.Point(10, 8);
			this.contrastBar.Name = "contrastBar";
			this.contrastBar.Size = new System.Drawing.Size(866, 20);
			this.contrastBar.SmallChange = 1u;
			this.contrastBar.TabIndex = 2;
			this.contrastBar.Text = "contrastBar";
			this.contrastBar.TextConversionFactor = 1;
			this.contrastBar.TextFrequency = 100;
			this.contrastBar.ThumbInnerColor = System.Drawing.Color.FromArgb(182, 192, 216);
			this.contrastBar.ThumbOuterColor = System.Drawing.Color.FromArgb(229, 234, 238);
			this.contrastBar.ThumbRoundRectSize = new System.Drawing.Size(1, 1);
			this.contrastBar.TickFrequency = 50;
			this.contrastBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contrastBar_MouseUp);
			// 
			// lblContrastWarning
			// 
			this.lblContrastWarning.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblContrastWarning.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblContrastWarning.Location = new System.Drawing.Point(3, 477);
			this.lblContrastWarning.Name = "lblContrastWarning";
			this.lblContrastWarning.Size = new System.Drawing.Size(1047, 44);
			this.lblContrastWarning.StateNormal.LongText.Color1 = System.Drawing.Color.Red;
			this.lblContrastWarning.StateNormal.ShortText.Color1 = System.Drawing.Color.Red;
			this.lblContrastWarning.TabIndex = 29;
			this.lblContrastWarning.Values.Text = "WARNING:";
			// 
			// Image
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.backPanel);
			this.Name = "Image";
			this.Size = new System.Drawing.Size(1055, 550);
			this.SizeChanged += new System.EventHandler(this.Image_SizeChanged);
			((System.ComponentModel.ISupportInitialize)(this.backPanel)).EndInit();
			this.backPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonNavigatorImage)).EndInit();
			this.kryptonNavigatorImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPageImageAutoLevels)).EndInit();
			this.kryptonPageImageAutoLevels.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.kryptonHeaderGroupPowerImageDriveLevels.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerImageDriveLevels)).EndInit();
			this.kryptonHeaderGroupPowerImageDriveLevels.ResumeLayout(false);
			this.driveLevelTableLayout.ResumeLayout(false);
			this.enableAutoLevelPanel.ResumeLayout(false);
			this.enableAutoLevelPanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.kryptonHeaderGroupPowerImageBlackLevels.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroupPowerImageBlackLevels)).EndInit();
			this.kryptonHeaderGroupPowerImageBlackLevels.ResumeLayout(false);
			this.darkLevelsTableLayout.ResumeLayout(false);
			this.whiteButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonPageImageContrast)).EndInit();
			this.kryptonPageImageContrast.ResumeLayout(false);
			this.contrastTableLayoutPanel.ResumeLayout(false);
			this.contrastTableLayoutPanel.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
			this.kryptonHeaderGroup1.ResumeLayout(false);
			this.contrastSettingsTableLayout.ResumeLayout(false);
			this.panel7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gammaBarPanel)).EndInit();
			this.gammaBarPanel.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.brightnessBarPanel)).EndInit();
			this.brightnessBarPanel.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.contrastBarPanel)).EndInit();
			this.contrastBarPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
