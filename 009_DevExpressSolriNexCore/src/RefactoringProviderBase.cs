/*
 * Serves as the abstract base for refactoring providers. Subclasses supply Execute, Cancel, the
 * preview methods and GetAvailability, while the base keeps per-provider settings such as the
 * exclusive availability behavior and async support. Each IsAvailable read recomputes availability
 * through GetAvailability. A separately stored last availability is set by subclasses through
 * SetLastAvailability or by the IsAvailable setter. Activate and Deactivate pass the provider to
 * the SolriNex refactoring service unless it is marked as nested, and obsolete members forward to
 * their current counterparts or share their backing fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.ZenmeRix.Platform;
using DevExpress.ZenmeRix.Parser;

namespace DevExpress.SolriNex.Core
{
  public abstract class RefactoringProviderBase : ProviderBase
  {
    protected RefactoringProviderBase() {}
    /// <summary>
    /// Virtual hook so a subclass can pick the behavior per call; the default returns the
    /// ExclusiveAvailabilityBehavior property, which starts as ApplyProvider.
    /// </summary>
    public virtual ExclusiveAvailabilityBehavior GetExclusiveAvailabilityBehavior()
    {
      return this.ExclusiveAvailabilityBehavior;
    }
    private ExclusiveAvailabilityBehavior _ExclusiveAvailabilityBehavior = ExclusiveAvailabilityBehavior.ApplyProvider;
    [Description("Determines what will happen when the Refactor Action is invoked without parameters " +
      " and this is the only provider available. Default behavior is to immediately apply the provider." +
      " However for certain providers having unexpected or potentially surprising side-effects, it may" +
      " make more sense to show the Refactor menu, which provides an opportunity to review " +
      " impact (through the preview hint) before committing.")]
    [DefaultValue(ExclusiveAvailabilityBehavior.ApplyProvider)]
    public ExclusiveAvailabilityBehavior ExclusiveAvailabilityBehavior
    {
      get { return _ExclusiveAvailabilityBehavior; }
      set { _ExclusiveAvailabilityBehavior = value; }
    }

    public abstract void Execute();
    public abstract void Cancel();
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Obsolete( "Use ShowContentPreview instead." )]
    public abstract void ShowRefactoringPreview(Rectangle menuRect);
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Obsolete( "Use ShowContentPreview instead." )]
    public abstract void ShowRefactoringPreview(Rectangle menuRect, out Rectangle[] previewRectangles, out HintSurface hintLegend);
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Obsolete( "Use HideContentPreview instead." )]
    public abstract void HideRefactoringPreview(Rectangle menuRect);
    public abstract RefactoringAvailability GetAvailability();
    /// <summary>
    /// Holds only what SetLastAvailability or the IsAvailable setter put there; nothing in this
    /// class fills it from GetAvailability, so it stays at its default until one of those runs.
    /// </summary>
    RefactoringAvailability _LastAvailability;
    protected void SetLastAvailability(RefactoringAvailability availability)
    {
      _LastAvailability = availability;
    }

    public RefactoringAvailability LastAvailability
    {
      get { return _LastAvailability; }
    }

    /// <summary>
    /// Nested providers skip registration, so Activate and Deactivate both do nothing for them;
    /// keep the two checks alike or a provider could be activated without ever being deactivated.
    /// </summary>
    public void Activate()
    {
      if(IsNestedProvider)
        return;
      SolriNex.Refactoring.ActivateRefactoring(this);
    }
    public void Deactivate()
    {
      if(IsNestedProvider)
        return;
      SolriNex.Refactoring.DeactivateRefactoring(this);
    }
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public bool IsAvailable
    {
      // Any result other than NotAvailable counts as available, and every read calls
      // GetAvailability again rather than using LastAvailability.
      get { return GetAvailability() != RefactoringAvailability.NotAvailable; }
      // Writing maps true to Available and false to NotAvailable in the stored last availability;
      // it does not change what GetAvailability returns.
      set
      {
        if( value ) 
          _LastAvailability  = RefactoringAvailability.Available;
        else
          _LastAvailability = RefactoringAvailability.NotAvailable;
      }
    }
    bool _SupportsAsyncMode;
    [Description("Set SupportsAsyncMode to true if your CheckAvailability event handler takes a long time to process and can be called in a non-UI thread.")]
    public bool SupportsAsyncMode
    {
      get { return _SupportsAsyncMode; }
      set { _SupportsAsyncMode = value; }
    }

    /// <summary>
    /// Backs both IsNestedProvider and the obsolete IsNestedRefactoring, so setting either one
    /// changes what the other reports.
    /// </summary>
    bool _IsNestedProvider;
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    [Obsolete( "Use IsNestedProvider instead.")]
    public bool IsNestedRefactoring
    {
      get { return _IsNestedProvider; }
      set { _IsNestedProvider = value; }
    }
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Browsable( false )]
    public bool IsNestedProvider
    {
      get { return _IsNestedProvider; }
      set { _IsNestedProvider = value; }
    }
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete("Use RefactoringProviderBase.GetAvailability instead.")]
    public RefactoringAvailability Availability { get { return GetAvailability(); } }

    /// <summary>
    /// Forwards straight to Execute with no extra checks.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete("Use Apply instead.")]
    public void ExecuteRefactoring()
    {
      Execute();
    }

    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete("Use Cancel instead.")]
    public void CancelRefactoring()
    {
      Cancel();
    }
  }

}
