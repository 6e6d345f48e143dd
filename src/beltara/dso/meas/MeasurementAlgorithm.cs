using System;
using Zalrotor.Scope.Applications.Common.Meas;
using Zalrotor.Scope.Applications.PWR;

namespace beltara.dso.meas
{
	/// <summary>Base class for all measurement algorthms.</summary>
	public abstract class MeasurementAlgorithm:AbstractMeasurement
	{
		private void  InitBlock()
		{
		}
		/// <summary>Measurements must implement this method to perform their measurement using the existing parameters.</summary>
		public abstract void  execute();
		/// <summary>Calculate and return the hysteresis in DLs.</summary>
		protected internal virtual int HysteresisInDLs
		{
			get
			{
				// Scales the parent's hysteresis by 6400 and truncates toward zero, so 0.05 gives
				// 320 DLs and 0.0001 gives 0.64, which becomes 0. Parent must be set before this
				// is read.
				double hysteresisInDLs = 6400 * Parent.Hysteresis;
				return (int) hysteresisInDLs;
			}
			
		}
		/// <summary>Returns the parent that spawned this algorithm.</summary>
protected internal virtual AbstractMeasurement Parent
		{
			get
			{
				return parent;
			}
			
			set
			{
				parent = value;
			}
			
		}
		/// <summary> Return information about low-frequency markers that were placed during
		/// low frequency filtering when filtering my square-wave measurement data.</summary>
		public virtual string ResultsString
		{
			get
			{
				// Null means no marker information, and callers must allow for it unless a
				// subclass overrides this.
				return null;
			}   			
		}
		/// <summary> override this to return the a string of the results calculations.
		/// NOTE: Currently on called from quality check program that is only used for debug at this time.
		/// </summary>
		public virtual string ResultValues
		{
			get
			{
				// The default names the runtime type, so a debug dump shows which subclass lacks
				// an override.
				return GetType().FullName + " has no resultValues";
			}
			
		}
		/// <summary> Return whether this measurement performs multiple passes over the data.  Some
		/// measurements don't take multiple passes over the data, because the results are
		/// simply written as they are computed.  Other measurements, such as on-screen statistics,
		/// must wait until the measurement has been performed on the entire data set before
		/// reporting results
		/// </summary>
		public virtual bool MultiPassMeasurement
		{
			get
			{
				// False here means results are written as they are computed rather than after the
				// whole data set.
				return false;
			}
			
		}
		/// <summary> Return whether this measurement is missing alot of data because it was
		/// waiting to calculate some pausing tests (FFT tests)
		/// </summary>
		public virtual bool PausingMeasurement
		{
			get
			{
				return false;
			}
			
		}
		/// <summary> Return whether this measurement has defined valid source data
		/// to execute on.
		/// </summary>
		public virtual bool ValidSourceDefinitions
		{
			get
			{
				// Parent must be non-null here. Any non-null result from getSources counts as
				// valid, even an empty one, so subclasses needing particular sources must check
				// further.
				return (null == parent.getSources()?false:true);
			}
			
		}
		
		//---------------------------------------------------------------
		//  Constructor:
		//---------------------------------------------------------------
		public MeasurementAlgorithm(AbstractMeasurement aParent):base()
		{
			InitBlock();
			// pojo methods
			Parent = aParent;
		}

		/// <summary>String of results generated after this particular methods execution</summary>
		protected internal virtual void createResultsMessage(System.String aLowResString)
		{
		}

		~MeasurementAlgorithm()
		{
		}
		
		/// <summary>Raises a property change event for the given property name
		/// and its old and new values.
		/// </summary>
		public virtual void  firePropertyChange(System.String propertyName, System.Object oldValue, System.Object newValue)
		{
			OnPropertyChange(new PWRPropertyChangedEventArgs(propertyName, oldValue, newValue));
		}
		
		
		/// <summary>
		/// Initialize any resources required to generate a statistical result.
		/// Some algorithms are linear and operate independently of other measurements,
		/// these algorithms do not have to override this routine.  However, for the most part
		/// any statistical measurement will need to override this method, the most commonly 
		/// needed resource are that of sorting arrays used to generate the statistical results.
		/// Remeber for any statistical data that is being gathered that the algorithm will need to override
		/// the ReadnClass.StatisticsChanged() method to recive notification of when to clear the statistics.
		/// </summary>
		public virtual void  init()
		{
			firePropertyChange("activated", null, null);
		}

		/// <summary>Whether or not the measurement needs another data pass.  Default is false.</summary>
		public virtual bool needsAnotherPassOverData()
		{
			// The default is a single pass; subclasses that report MultiPassMeasurement as true
			// would override this to request further passes.
			return false;
		}
		
		/// <summary>Called when there is no data available for the Measurement algorithm.</summary>
		public virtual void  noDataAvailable()
		{
		}
		
		/// <summary> Called when another pass is going to performed over the trace data for a
		/// particular measurement.
		/// </summary>
		public virtual void  prepareForNextPass()
		{
		}

		/// <summary>Receive property change events</summary>
		public virtual void  propertyChange(System.Object event_sender, SupportClass.PropertyChangingEventArgs anEvent)
		{
		}
		
		/// <summary>Called whenever the measurement needs to reset all of its internal variables.</summary>
		public virtual void  reset()
		{
		}		
		
		/// <summary>Attach and Detach PropertyChangeListeners on MeasurementAlgorithm</summary>
		public event PWRPropertyChangedEventHandler PropertyChange
		{
		    // Synchronized locks on this instance, so adding and removing listeners are serialized
		    // against each other on the same algorithm.
		    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				propertyChangeHandler += value;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				propertyChangeHandler -= value;
			}
			
		}
		
		
		/// <summary>Notify all listeners that have registered interest for
		/// notification on this event type.  The object instance passed
		/// in as this parameter will be passed in the PWRPropertyChangedEventHandler
		/// when it is called by .Net.
		/// </summary>
		protected virtual void  OnPropertyChange(PWRPropertyChangedEventArgs e)
		{
			// With no listeners attached the delegate is null, so nothing is invoked.
			if (propertyChangeHandler != null)
				propertyChangeHandler(this, e);
		}

		private AbstractMeasurement parent;

		//----------------------------------------------------------------
        //  Event Handlers:
        //---------------------------------------------------------------
		/// <summary>
        /// Listeners registered for the Property Change Event
        /// </summary>
        private PWRPropertyChangedEventHandler propertyChangeHandler;
	}
}
