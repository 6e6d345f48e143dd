using System;
using Zalrotor.Scope.Applications.PWR.interfaces.results;

namespace Zalrotor.Scope.Applications.PWR.currentharmonics
{

    /// <summary>
    /// This class acts as the Model for the Current Harmonics Results.
    /// Stores the current harmonics results 
    /// </summary>
    public class CurrentHarmonicsResultProvider
    {
        /// <summary>
        /// Both start null. Nothing here keeps the file name and full path in step with each other.
        /// </summary>
        private String fileName;        
        private String filePathName;   
        
        /// <summary>
        /// Starts false, so results read as not valid until a caller sets it.
        /// </summary>
        private bool validFlag;
        /// <summary>
        /// Defaults to the table view, dBuA units and difference margin until changed.
        /// </summary>
        private String viewType = CurrentHarmonicsResultsInterface_Fields.VIEW_TABLE;
        
        private String units = CurrentHarmonicsResultsInterface_Fields.UNITS_dBuA;
        private String marginType = CurrentHarmonicsResultsInterface_Fields.MARGIN_DIFFERENCE;

        /// <summary>
        /// The one shared instance that every caller reaches through
        /// CurrentHarmonicsResultsProvider, so a setting changed by one caller is seen by all.
        /// </summary>
        private static CurrentHarmonicsResultProvider aCHResultsProvider;

        /// <summary>
        /// Protected constructor; use the shared provider instance
        /// </summary>
        protected internal CurrentHarmonicsResultProvider()
        {
           
        }

        /// <summary>
        /// Gets and Sets the Curernt Harmonics Results Unit
        /// </summary>
        public virtual String Units
        {
            get { return this.units; }
            set { this.units = value; }
        }
        
        /// <summary>
        /// Gets and Sets the Current Harmonics Results Type
        /// </summary>
        public virtual String MarginType
        {
            get { return this.marginType; }
            set { this.marginType = value; }
        }

       /// <summary>
        /// Gets and Sets the Curernt Harmonics Results view type
        /// </summary>
        public virtual String ViewType
        {
           get { return this.viewType; }
           set { this.viewType = value; }
        }

        /// <summary>
        /// Gets the current harmonics Provider.
        /// </summary>
        public static CurrentHarmonicsResultProvider CurrentHarmonicsResultsProvider
        {
           get
            {
                // Created on first access only. Later calls return the same object.
                if (aCHResultsProvider == null)
                {
                   aCHResultsProvider = new CurrentHarmonicsResultProvider();
                }
                return aCHResultsProvider;
             }

        }

        /// <summary>
        /// Member variable that stores the Current Harmoncs Results File Name
        /// </summary>
        public virtual String FileName
        {
            get {return this.fileName; }
            set { this.fileName = value;}
        }

/// <summary>
        /// Member variable that stores the full pathname of the CH result file.
        /// </summary>
        public virtual String FilePathName
        {
            get { return this.filePathName; }
            set { this.filePathName = value; }
        }

        /// <summary>
        /// Gets/Sets the validFlag which tells if the results are valid or Not 
        /// </summary>
        public virtual bool ValidFlag
        {
            get {return this.validFlag;}
            set {this.validFlag = value;}
        }
    }
}
