#region using

using System;
using System.Collections.Generic;
using System.Text;
using ZalbeRia;

#endregion

namespace AldaRix.GameFramework
{
        /// <summary>
        /// DispatcherTimerDriver drive Diapatcher timer
        /// </summary>
        public static class DispatcherTimerDriver
        {


                /// <summary> timer uid </summary>
                public static int UID { get { return suid++; } }
                /// <summary> unique uid counter for DispatcherTimer uid </summary>
                private static int suid = 0;

				/// <summary> all DispatcherTimer </summary>
				public static List< DispatcherTimer > TimersList = new List<DispatcherTimer>( );

                #region Methods


                /// <summary> register a timer  </summary>
                public static void AddTimer( DispatcherTimer timer )
                {
						// Registering the same instance twice is ignored, so a timer runs at most
						// once per ExecuteTimers pass.
						if ( !TimersList.Contains( timer ) ) TimersList.Add( timer ); 
                }

                /// <summary> return a dispatcher timer instance from the timer name </summary>
                public static DispatcherTimer GetTimer( string name )
                {
                        // Gives null when nothing matches, including on an empty registry.
                        for ( int i = 0; i < TimersList.Count; i++ )
                        {
                                // Returns the first match in list order; later timers with the
                                // same name are never found this way.
                                if ( string.Equals( TimersList[ i ].Name , name ) ) return TimersList[ i ];
                        }
                        //  no dispatcher find
                        return null;
                }

                /// <summary> clear all timer </summary>
                public static void ClearAll()
                {
                        //  dispose them all
                        for ( int i = 0; i < TimersList.Count; i++ ) TimersList[ i ].Dispose( );
                }

                /// <summary>  Execute the timers </summary>
                public static void ExecuteTimers()
                {

						// Walk backwards so that RemoveAt(i) only shifts entries already visited;
						// every timer still waiting for its turn keeps its index during this pass.
						int i = TimersList.Count - 1;
						while ( i >= 0 )
						{
								// Each timer is wrapped on its own, so one throwing timer is
								// logged and the rest of the pass still runs.
								try
								{
										if ( TimersList[ i ].IsActive ) TimersList[ i ].ExecuteTimer( );
								}
								catch ( Exception e )
								{
										Debug.LogError( "DispatcherTimerDriver Error : " + TimersList[ i ].Name, false, false );
										Debug.LogException( e );
								}
								//  timer has expired, remove it from the registry
								if ( !TimersList[ i ].IsActive )
								{
										// Clear the Tick handler before dropping the timer, so the
										// registry's copy holds no handler after removal.
										TimersList[ i ].Tick = null;
										TimersList.RemoveAt( i );
								}
								i--;
						}


                }

                /// <summary>  dump all dispatcher timer status for debugging purpose </summary>
                public static void DumpTimersInfo()
                {
						StringBuilder str = new StringBuilder( "Begin DispatcherTimer Dump===================\n" );

						for ( int i = 0; i < TimersList.Count; i++ )
						{
								str.Append( TimersList[ i ].Name ).Append( " Active : " ).Append( TimersList[ i ].IsActive ).Append( '\n' );
						}
						str.Append( "End DispatcherTimer Dump===================" );
						Debug.Log( str.ToString( ), false, false );
                }

                #endregion
        }
}
