/*
 * Drives the voice-search screen. It starts and cancels a VoiceSearchManager, turns the manager's
 * state events into status text and a mic look, and turns raw audio into radii for two animated
 * circles bound through INotifyPropertyChanged. Each audio chunk is reduced to five section
 * averages, the loudest section sets the inner circle's radius, and the outer circle follows it
 * with a stepped retreat. Recognized phrases build up in a VoiceSearchQuery shown as Text; on
 * success the page navigates back and hands Text to the main page view model. The private State
 * value gates the animation, so audio moves the circles only while Listening.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Microsoft.Phone.Controls;
using SyneTor.Constants;
using SyneTor.Managers;
using SyneTor.Model;

namespace SyneTor.ViewModel
{
	public class VoiceSearchViewModel : System.ComponentModel.INotifyPropertyChanged
	{
		enum State
		{
			Inactive,
			Initializing,
			Listening
		}
		/// <summary>
		/// Starts as Inactive, the enum's zero value, until the manager reports another state.
		/// </summary>
		State currentState { get; set; }
		VoiceSearchManager manager = new VoiceSearchManager ();
		MainPageViewModel mainPageViewModel = ((App)Application.Current).ViewModel;
		VoiceSearchQuery query = new VoiceSearchQuery ();

		/// <summary>
		/// Each audio chunk is averaged into this many equal sections before the loudest one is
		/// used.
		/// </summary>
		const int CompressedBufferNumSections = 5;
		/// <summary>
		/// Section average above which the mic switches to its on-voice look. getRadius also
		/// divides by it, so any average at or above it gives the full radius.
		/// </summary>
		const int CompressedBufferSilenceCutoff = 1500;
		const int CompressedBufferMaxCutoff = 1500;
		const int ShallowOscilationRadiusDifference = 10;
		const int OuterCircleRetreatStepSize = 10;
		const int MaxOuterCircleRetreatSteps = 5;

		/// <summary>
		/// The radius limits are the diameter resources halved, and the minimum keeps the circles
		/// 10 units outside the mic background.
		/// </summary>
		double animatedCirclesMaxRadius = (double)Application.Current.Resources ["VoiceSearchAnimationCircleDiameter"] / 2.0;
		double animatedCirclesMinRadius = 10 + (double)Application.Current.Resources ["VoiceSearchMicBackgroundDiameter"] / 2.0;

		SolidColorBrush micBackgroundColorOnVoice = Application.Current.Resources ["VoiceSearchOnVoiceMicBackground"] as SolidColorBrush;
		SolidColorBrush micBackgroundColorNoVoice = Application.Current.Resources ["VoiceSearchNoVoiceMicBackground"] as SolidColorBrush;
		SolidColorBrush micBackgroundColorPressed = Application.Current.Resources ["VoiceSearchPressedMicBackground"] as SolidColorBrush;

		SolidColorBrush micBackgroundStrokeColorOnVoice = Application.Current.Resources ["VoiceSearchOnVoiceMicBackground"] as SolidColorBrush;
		SolidColorBrush micBackgroundStrokeColorNoVoice = Application.Current.Resources ["VoiceSearchBorderColor"] as SolidColorBrush;

		#region data binding
		const string InnerCircleFromRadiusPropertyName = "InnerCircleFromRadius";
		const string InnerCircleToRadiusPropertyName = "InnerCircleToRadius";
		const string OuterCircleFromRadiusPropertyName = "OuterCircleFromRadius";
		const string OuterCircleToRadiusPropertyName = "OuterCircleToRadius";
		const string MicImagePropertyName = "MicImage";
		const string MicBackgroundColorPropertyName = "MicBackgroundColor";
		const string MicBackgroundStrokeColorPropertyName = "MicBackgroundStrokeColor";
		const string IsOuterRimAnimationVisiblePropertyName = "IsOuterRimAnimationVisible";
		const string TextPropertyName = "Text";

		/// <summary>
		/// Stepped shrinks of the outer circle still allowed, reset to MaxOuterCircleRetreatSteps
		/// whenever the inner circle catches up with it.
		/// </summary>
		int outerRadiusRetreatsLeft = 0;

		double innerCircleFromRadius = 0;
		double innerCircleToRadius = 0;
		double outerCircleFromRadius = 0;
		double outerCircleToRadius = 0;

		/// <summary>
		/// Each radius setter clamps only the upper end, to animatedCirclesMaxRadius, and raises
		/// PropertyChanged only when the value differs from the stored one.
		/// </summary>
		public double InnerCircleFromRadius {
			get { return innerCircleFromRadius; }
			set {
				if (innerCircleFromRadius != value) {
					value = (value > animatedCirclesMaxRadius) ? animatedCirclesMaxRadius : value;
					innerCircleFromRadius = value;
					RaisePropertyChanged (InnerCircleFromRadiusPropertyName);
				}
			}
		}

		public double InnerCircleToRadius {
			get { return innerCircleToRadius; }
			set {
				if (innerCircleToRadius != value) {
					value = (value > animatedCirclesMaxRadius) ? animatedCirclesMaxRadius : value;
					innerCircleToRadius = value;
					RaisePropertyChanged (InnerCircleToRadiusPropertyName);
				}
			}
		}

		public double OuterCircleFromRadius {
			get { return outerCircleFromRadius; }
			set {
				if (outerCircleFromRadius != value) {
					value = (value > animatedCirclesMaxRadius) ? animatedCirclesMaxRadius : value;
					outerCircleFromRadius = value;
					RaisePropertyChanged (OuterCircleFromRadiusPropertyName);
				}
			}
		}

		public double OuterCircleToRadius {
			get { return outerCircleToRadius; }
			set {
				if (outerCircleToRadius != value) {
					value = (value > animatedCirclesMaxRadius) ? animatedCirclesMaxRadius : value;
					outerCircleToRadius = value;
					RaisePropertyChanged (OuterCircleToRadiusPropertyName);
				}
			}
		}

		SolidColorBrush micBackgroundColor = Application.Current.Resources ["VoiceSearchNoVoiceMicBackground"] as SolidColorBrush;
		public SolidColorBrush MicBackgroundColor {
			get { return micBackgroundColor; }
			set {
				if (micBackgroundColor != value) {
					micBackgroundColor = value;
					RaisePropertyChanged (MicBackgroundColorPropertyName);
				}
			}
		}

		SolidColorBrush micBackgroundStrokeColor = Application.Current.Resources ["VoiceSearchBorderColor"] as SolidColorBrush;
		public SolidColorBrush MicBackgroundStrokeColor {
			get { return micBackgroundStrokeColor; }
			set {
				if (micBackgroundStrokeColor != value) {
					micBackgroundStrokeColor = value;
					RaisePropertyChanged (MicBackgroundStrokeColorPropertyName);
				}
			}
		}

		string micImage = VoiceSearchConstants.ImageMicInactive;
		public string MicImage {
			get { return micImage; }
			set {
				if (micImage != value) {
					micImage = value;
					RaisePropertyChanged (MicImagePropertyName);
				}
			}
		}

		string text = "";
		public string Text {
			get { return text; }
			set {
				if (!text.Equals (value)) {
					text = value;
					RaisePropertyChanged (TextPropertyName);
				}
			}
		}

		bool isOuterRimAnimationVisibile = false;
		public bool IsOuterRimAnimationVisible {
			get { return isOuterRimAnimationVisibile; }
			set {
				if (isOuterRimAnimationVisibile != value) {
					isOuterRimAnimationVisibile = value;
					RaisePropertyChanged (IsOuterRimAnimationVisiblePropertyName);
				}
			}
		}
		#endregion

		/// <summary>
		/// The handlers are attached once for the view model's lifetime. OnNavigatedFrom cancels
		/// the manager but leaves them attached.
		/// </summary>
		public VoiceSearchViewModel ()
		{
			manager.StateChanged += onStateChanged;
			manager.VoiceRecognized += onRecognition;
			manager.AudioReceived += onAudioReceived;
		}

		/// <summary>
		/// A fresh query on every visit keeps phrases from an earlier session out of Text.
		/// </summary>
		public void OnNavigatedTo ()
		{
			query = new VoiceSearchQuery ();
			manager.Start ();
		}

		/// <summary>
		/// While recognition runs, the UI is reset to the idle look before the page navigates back
		/// and the manager is cancelled.
		/// </summary>
		void micPressedAction ()
		{
			if (currentState == State.Inactive) {
				manager.Start ();
			} else {
				//recognition is in process and needs to be canceled
				changeInternalState (State.Inactive);
				Text = AppResources.VoiceWP8Waiting;
				PhoneApplicationFrame frame = Application.Current.RootVisual as PhoneApplicationFrame;
				frame.GoBack ();
				manager.Cancel ();
			}
		}

		/// <summary>
		/// Shows the pressed look at once, then runs micPressedAction from a 0.1 s DispatcherTimer.
		/// The handler unhooks itself and stops the timer, so it fires only once.
		/// </summary>
		public void OnMicPressed ()
		{
			MicBackgroundColor = micBackgroundColorPressed;
			MicBackgroundStrokeColor = micBackgroundColorPressed;
			MicImage = VoiceSearchConstants.ImageMicInactive;

			var micPressedTimer = new DispatcherTimer ();
			micPressedTimer.Interval = TimeSpan.FromSeconds (0.1);
			EventHandler handler = null;
			handler = (sender, eventArgs) => { 
				micPressedTimer.Tick -= handler;
				micPressedTimer.Stop ();
				micPressedAction (); //calling this sooner causes the UI to fail showing the intermediate state
			};
			micPressedTimer.Tick += handler;
			micPressedTimer.Start ();
		}

		public void OnNavigatedFrom ()
		{
			manager.Cancel ();
		}

		/// <summary>
		/// The loudest of the five section averages drives both the mic look and the circle radii.
		/// Chunks are still compressed when not Listening, but then they change nothing.
		/// </summary>
		void onAudioReceived (object sender, VoiceSearchManager.AudioReceivedEventArgs args)
		{
			short[] compressedAudioBuffer = compressAudioData (args.audio);
			if (compressedAudioBuffer != null) {
				short maxVisualBuffer = 0;
				for (int i = 0; i < compressedAudioBuffer.Length; i++) {
					maxVisualBuffer = (maxVisualBuffer < compressedAudioBuffer [i]
										? compressedAudioBuffer [i] : maxVisualBuffer);
				}

				if (currentState == State.Listening) {
					updateViewWithCompressedBuffer (maxVisualBuffer);

					double innerRadius = getRadius (maxVisualBuffer, animatedCirclesMaxRadius, animatedCirclesMinRadius);
					// The outer radius uses innerRadius as its floor, so it lies between the inner
					// radius and the maximum.
					double outerRadius = getRadius (maxVisualBuffer, animatedCirclesMaxRadius, innerRadius);
					updateAnimatedCircleRadii (innerRadius, outerRadius); // updates animated circles
				}
			}
		}

		/// <summary>
		/// The inner circle oscillates between innerRadius - 10 and innerRadius. The previous outer
		/// target is read before any setter runs, because the branches below compare against it.
		/// </summary>
		void updateAnimatedCircleRadii (double innerRadius, double outerRadius)
		{
			double outerRadiusPreviousValue = OuterCircleToRadius;
			InnerCircleToRadius = innerRadius;
			InnerCircleFromRadius = innerRadius - ShallowOscilationRadiusDifference;
			// OuterCircleRetreatStepSize / 2 is integer division and gives 5. If the inner radius
			// plus 5 passes the old outer target, the outer circle jumps to inner + 25 and five
			// retreats are armed.
			if ((innerRadius + OuterCircleRetreatStepSize / 2) > outerRadiusPreviousValue) {
				OuterCircleToRadius = innerRadius + 25;
				OuterCircleFromRadius = innerRadius + 25;
				outerRadiusRetreatsLeft = MaxOuterCircleRetreatSteps;
			} else {
				// Stepped retreat for outer circle in case when inner circle has just retreated
				if (outerRadiusRetreatsLeft > 0) {
					// Example: previous outer 80, inner 50. 55 is not above 80, and 80 > 65, so
					// the outer circle animates 80→70. The next chunk animates 70→60. Then 60 is
					// not above 65, so retreats drop to 0 and later chunks use outerRadius.
					if (outerRadiusPreviousValue > (innerRadius + ShallowOscilationRadiusDifference + 5)) {
						OuterCircleFromRadius = outerRadiusPreviousValue;
						OuterCircleToRadius = (outerRadiusPreviousValue - OuterCircleRetreatStepSize);
						outerRadiusRetreatsLeft--;
					} else {
						outerRadiusRetreatsLeft = 0;
					}
				} else {
				// Normal outer circle update
					OuterCircleFromRadius = outerRadius;
					OuterCircleToRadius = outerRadius;
				}
			}
		}

		/// <summary>
		/// Maps a section average linearly onto [minRadius, maxRadius], with the silence cutoff as
		/// full scale. For example, 750 of 1500 gives percent 0.5, so min 40 and max 100 yield 70;
		/// 3000 gives 160, which is clamped to 100.
		/// </summary>
		double getRadius (int maxVisualBuffer, double maxRadius, double minRadius)
		{
			double percent = ((double)maxVisualBuffer) / CompressedBufferSilenceCutoff;
			double oceupied = percent *  (maxRadius - minRadius);
			double radius = oceupied + minRadius;
			return (radius <= maxRadius ? radius : maxRadius);
		}

		/// <summary>
		/// Switches to the on-voice look once. Nothing here switches it back, so it lasts until
		/// changeInternalState resets the look.
		/// </summary>
		void updateViewWithCompressedBuffer (int maxCompressedBufferValue)
		{
			if ((MicImage != VoiceSearchConstants.ImageMicActiveOnVoice)
				&& (maxCompressedBufferValue > CompressedBufferSilenceCutoff)) {
				MicImage = VoiceSearchConstants.ImageMicActiveOnVoice;
				MicBackgroundColor = micBackgroundColorOnVoice;
				MicBackgroundStrokeColor = micBackgroundStrokeColorOnVoice;
			}
		}

		/// <summary>
		/// Splits the chunk into five equal runs of 16-bit samples read with BitConverter and
		/// stores each run's mean absolute amplitude. Null input returns null, which
		/// onAudioReceived skips.
		/// </summary>
		short[] compressAudioData (byte[] audio)
		{
			short[] compressedAudioBuffer = null;
			if (audio != null) {
				compressedAudioBuffer = new short[CompressedBufferNumSections];
				int currentSection = 0;
				double sectionSum = 0;
				const int shortSize = 2;
				for (int i = 0; i < audio.Length / shortSize && currentSection < CompressedBufferNumSections; i++) {
					// The sample at each boundary index ends the section and is not added to any
					// sum; samples past the fifth boundary are dropped. When fewer than 5 samples
					// are present, the integer division gives 0, so every sample only writes a
					// zero section.
					if (i + 1 < (((audio.Length / shortSize) / CompressedBufferNumSections) * (currentSection + 1))) {
						sectionSum += Math.Abs (BitConverter.ToInt16 (audio, i * shortSize));
					} else {
						// sectionSum * 10 / audio.Length is the sum divided by the samples per
						// section when the length is a multiple of 10. For example, 2000 bytes
						// give 1000 samples and 200 per section; samples 0–198 are summed and
						// index 199 stores sum / 200.
						compressedAudioBuffer [currentSection] = (short)((sectionSum * shortSize * CompressedBufferNumSections)
																							/ (audio.Length));
						sectionSum = 0;
						// The index reaches 5 at the fifth boundary, which ends the loop.
						if (currentSection < CompressedBufferNumSections) {
							currentSection++;
						}
					}
				}
			}
			return compressedAudioBuffer;
		}

		/// <summary>
		/// Maps recognizer states to the internal state and status text. Success leaves Text
		/// untouched so onSuccess passes on the recognized query, and states not listed change
		/// nothing.
		/// </summary>
		void onStateChanged (object sender, VoiceSearchManager.StateChangedEventArgs args)
		{
			switch (args.state) {
			case RecognizerState.Initializing:
				changeInternalState (State.Initializing);
				Text = AppResources.VoiceWP8Initializing;
				break;
			case RecognizerState.Listening:
				changeInternalState (State.Listening);
				Text = AppResources.VoiceRecord;
				break;
			case RecognizerState.Failed:
				changeInternalState (State.Inactive);
				Text = AppResources.VoiceWP8Failed;
				break;
			case RecognizerState.Success:
				changeInternalState (State.Inactive);
				onSuccess ();
				break;
			case RecognizerState.TimedOut:
				changeInternalState (State.Inactive);
				Text = AppResources.VoiceWP8Waiting;
				break;
			case RecognizerState.ConnectionFailure:
				changeInternalState (State.Inactive);
				Text = AppResources.VoiceWP8ConnectionFailure;
				break;
			}
		}

		/// <summary>
		/// Repeating the current state is ignored, so the look is reset only on a real transition.
		/// Listening seeds the circles around animatedCirclesMinRadius so they show before any
		/// audio arrives.
		/// </summary>
		void changeInternalState (State newState)
		{
			if (currentState != newState) {
				currentState = newState;
				switch (newState) {
				case State.Inactive:
				case State.Initializing:
					{
						InnerCircleToRadius = 0;
						InnerCircleFromRadius = 0;
						OuterCircleToRadius = 0;
						OuterCircleFromRadius = 0;
						MicImage = VoiceSearchConstants.ImageMicInactive;
						MicBackgroundStrokeColor = micBackgroundStrokeColorNoVoice;
						MicBackgroundColor = micBackgroundColorNoVoice;
						IsOuterRimAnimationVisible = false;
					}
					break;
				case State.Listening:
					{
						InnerCircleToRadius = animatedCirclesMinRadius + 10;
						InnerCircleFromRadius = animatedCirclesMinRadius;
						OuterCircleToRadius = animatedCirclesMinRadius + 30;
						OuterCircleFromRadius = animatedCirclesMinRadius + 30;
						MicImage = VoiceSearchConstants.ImageMicActiveNoVoice;
						MicBackgroundStrokeColor = micBackgroundStrokeColorNoVoice;
						MicBackgroundColor = micBackgroundColorNoVoice;
						IsOuterRimAnimationVisible = true;
					}
					break;
				}
			}
		}

		/// <summary>
		/// Relies on Text still holding the query that onRecognition built.
		/// </summary>
		void onSuccess ()
		{
			PhoneApplicationFrame frame = Application.Current.RootVisual as PhoneApplicationFrame;
			frame.GoBack ();
			mainPageViewModel.SearchData = Text;
			mainPageViewModel.SearchTextCompleted (Text, true);
		}

		/// <summary>
		/// Null or empty results are dropped. Any other phrase is merged into the query with its
		/// start time, and Text shows the whole query so far.
		/// </summary>
		void onRecognition (object sender, VoiceSearchManager.VoiceRecognizedEventArgs args)
		{
			if (!String.IsNullOrEmpty (args.recognition)) {
				query.UpdateQuery (args.recognition, args.startTime);
				Text = query.GetQuery ();
			}
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Copies the handler to a local so a subscriber removed between the null check and the
		/// call cannot cause a null invocation.
		/// </summary>
		void RaisePropertyChanged (string propertyName)
		{
			var propChanged = PropertyChanged;

			if (propChanged != null) {
				propChanged (this, new System.ComponentModel.PropertyChangedEventArgs (propertyName));
			}
		}
	}
}
