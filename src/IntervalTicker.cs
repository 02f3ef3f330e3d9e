using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

//------------------------------------------------------------------

public sealed class IntervalTicker
{
 private System.EventHandler d_OnTimeChanged_;
 private TimeUnit   intervalType_;

 public IntervalTicker() : this(TimeUnit.minutes) {}
 private Timer      minitimer_ = new Timer();
 private int        last_Value = -1;
 
 public IntervalTicker(TimeUnit intervalType)
 {
  SetUnit(intervalType);

  this.minitimer_.Interval = 1000;
  this.minitimer_.Tick    += new System.EventHandler(_MiniTimer_Tick);

  this.minitimer_.Enabled  = (intervalType != TimeUnit.disabled);
 }

 //--------------------------------------------------------------------
 // Events
 //--------------------------------------------------------------------

 [MethodImpl(MethodImplOptions.Synchronized)]
 public void              AddUnitChangedHandler   (System.EventHandler  e){d_OnTimeChanged_  += e;}
 [MethodImpl(MethodImplOptions.Synchronized)]
 public void              RemoveUnitChangedHandler(System.EventHandler  e){d_OnTimeChanged_  -= e;}
 protected void               OnUnitChanged(){if (null != d_OnTimeChanged_) d_OnTimeChanged_(this, null);}

 //--------------------------------------------------------------------

 public bool    IsRunning()             {return minitimer_.Enabled;}
 public void    SetRunning(bool value)  {minitimer_.Enabled = value;}
 public TimeUnit GetUnit()              {return intervalType_;}
 public void   SetUnit(TimeUnit value)
 {
  if(value == intervalType_){return;}
  intervalType_ = value;

  switch (intervalType_)
  {
  case TimeUnit.seconds: this.minitimer_.Interval =   100; break;
  case TimeUnit.minutes: this.minitimer_.Interval =  1000; break;
  case TimeUnit.hours  : this.minitimer_.Interval = 10000; break;
  case TimeUnit.days   : this.minitimer_.Interval = 10000; break;
  }
 }

 private void _MiniTimer_Tick(Object sender, System.EventArgs e)
 {
  int _Value    = 0;

  switch (intervalType_)
  {
   case TimeUnit.Combined:
   case TimeUnit.seconds : _Value = System.DateTime.Now.Second;      break;
   case TimeUnit.minutes : _Value = System.DateTime.Now.Minute;      break;
   case TimeUnit.hours   : _Value = System.DateTime.Now.Hour;        break;
   case TimeUnit.days    : _Value = System.DateTime.Now.Day;         break;
  }

  if (_Value != last_Value)
  {
   last_Value = _Value;
   
   OnUnitChanged();
  }
 }

 public enum TimeUnit {disabled = 0, seconds, minutes, hours, days, Combined}
}
