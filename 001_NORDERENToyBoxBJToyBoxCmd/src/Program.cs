/*
 * Parses command-line switches with Mono.Options and runs one action on the exits listed in
 * Bj245.Pins: switching them off, switching them on (optionally for a set time), or toggling them.
 * Each switch callback only records that the switch was present. The exit name and optional time
 * come from the leftover positional arguments that Parse returns. Every action attaches to the
 * parent process's console before writing help or errors.
 */
using System;
using Mono.Options;
using NORDEREN.ToyBox.libBJ245;
using System.Runtime.InteropServices;
using System.Threading;
using System.Collections.Generic;

namespace NORDEREN.ToyBox.BJToyBoxCmd
{
	class Program
	{
		private const string USAGE_MSG = "\nbjtoyboxcmd.exe [OPTIONS] ";

		/// <summary>
		/// Only whether these are null is checked; they mark that a switch appeared and never carry
		/// the exit or time.
		/// </summary>
		private static string clear;
		private static string set;
		private static string toggle;
		private static string help;

		[DllImport("kernel32.dll")]
		static extern bool AttachConsole(int dwProcessId);
		/// <summary>
		/// Passing -1 to AttachConsole selects the console of the parent process.
		/// </summary>
		private const int ATTACH_PARENT_PROCESS = -1;

		static void Main (string[] args)
		{
			var p = new OptionSet();
			// None of these switches takes a value, so the exit and time stay in the list returned
			// by Parse.
			p.Add ("?|help", "Show this message and exit.", h => { if (h != null) {help = h;} });
			p.Add ("c|clear", "Switch off an exit. Format:\n-c <exit>", c => { if (c != null) {clear = c;}});
			p.Add ("s|set", "Switch on an exit [for a given time]. Format:\n-s <exit> [time in ms (Optional)]", s => { if (s != null) {set = s;}});
			p.Add ("t|toggle", "Toggle the status of an exit. Format:\n-t <exit>", t => { if (t != null) {toggle = t;}});

			// Only one action runs per call, checked in the order help, clear, set, toggle; any
			// other switches given alongside are ignored.
			List<string> extra = p.Parse (args);	

			if (help != null) {
				ShowHelp (p);
				return;
			}

			if (clear != null) {
				Clear (p, extra);
				return;
			}
			if (set != null) {
				Set (p, extra);
				return;
			}
			if (toggle != null) {
				Toggle (p, extra);
				return;
			}

			//Show help if there were no switches
			ShowHelp (p);
		}

		/// <summary>
		/// Needs exactly one positional argument. "all" recurses once per key of Bj245.Pins with a
		/// one-item list, so each key goes through the single-pin path and gets its own Bj245
		/// instance.
		/// </summary>
		private static void Clear(OptionSet p, List<string> extra){
			if (extra == null || extra.Count != 1) {
				ShowHelp (p);
				return;
			}

			// All?
			if (extra [0].Trim ().ToLower () == "all") {
				foreach (string key in Bj245.Pins.Keys){
					Clear(p, new List<string>{key});
				}
				return;
			}

			// Single pin
			int pin;
			// The lookup uses extra[0] as given, untrimmed and case-sensitive, unlike the "all"
			// check. A failed lookup prints the parse error and returns before any Bj245 is
			// created.
			try{
				pin = Bj245.Pins [extra [0]];
			}catch (Exception e){
				AttachConsole (ATTACH_PARENT_PROCESS);
				Console.WriteLine ("\nERROR: There has been an error parsing the parameters.\n");
				return;
			}
			try{
				Bj245 bj = new Bj245 ();
				bj.Pin (pin, false);
			}
			catch (Exception exp){
				AttachConsole (ATTACH_PARENT_PROCESS);
				Console.WriteLine (exp.Message);
			}
		}

		/// <summary>
		/// Accepts one or two positional arguments: the exit and an optional duration in
		/// milliseconds.
		/// </summary>
		private static void Set(OptionSet p, List<string> extra){
			// Check params
			if (extra == null) {
				ShowHelp (p);
				return;
			}
			// At least one param please
			if (extra.Count <= 0) {
				ShowHelp (p);
				return;
			}
			// Max of two params please!
			if (extra.Count > 2) {
				ShowHelp (p);
				return;
			}

			// All?
			if (extra [0].Trim ().ToLower () == "all") {
				// But with delay? NO!
				if (extra.Count == 2) {
					AttachConsole (ATTACH_PARENT_PROCESS);
					Console.WriteLine("\nERROR: Time is not supported when switching all outputs at the same time.\n");
					return;
				}
				foreach (string key in Bj245.Pins.Keys){
					Set(p, new List<string>{key});
				}
				return;
			}

			// Single pin
			int pin = 0;
			int time = 0;
			try{
				pin = Bj245.Pins [extra [0]];
				if (extra.Count == 2) {
					// A non-numeric time such as "abc" also ends in the parse error below.
					time = int.Parse (extra [1]);
				}
			}catch (Exception e){
				AttachConsole (ATTACH_PARENT_PROCESS);
				Console.WriteLine ("\nERROR: There has been an error parsing the parameters.\n");
				return;
			}
			try{
				Bj245 bj = new Bj245 ();
				// For example, "-s 3 500" switches exit "3" on, blocks the thread for 500 ms, then
				// switches it off on the same instance.
				bj.Pin (pin, true);

				if (extra.Count == 2) {
					// Delay
					Thread.Sleep (time);
					bj.Pin (pin, false);
				}
			}
			catch (Exception exp){
				AttachConsole (ATTACH_PARENT_PROCESS);
				Console.WriteLine (exp.Message);
			}
		}

		private static void Toggle(OptionSet p, List<string> extra){
			if (extra == null || extra.Count != 1) {
				ShowHelp (p);
				return;
			}
			// All?
			if (extra [0].Trim ().ToLower () == "all") {
				foreach (string key in Bj245.Pins.Keys){
					Toggle(p, new List<string>{key});
				}
				return;
			}

			// Single pin
			int pin;
			try{
				pin = Bj245.Pins [extra [0]];
			}catch (Exception e){
				AttachConsole (ATTACH_PARENT_PROCESS);
				Console.WriteLine ("\nERROR: There has been an error parsing the parameters.\n");
				return;
			}
			try{
				Bj245 bj = new Bj245 ();
				// The one-argument overload is used here, as opposed to the explicit true/false
				// calls in Set and Clear.
				bj.Pin (pin);
			}
			catch (Exception exp){
				AttachConsole (ATTACH_PARENT_PROCESS);
				Console.WriteLine (exp.Message);
			}

		}

		/// <summary>
		/// Prints the usage line, the option descriptions Mono.Options builds from the Add calls,
		/// and how "all" is used.
		/// </summary>
		private static void ShowHelp(OptionSet p){
			AttachConsole (ATTACH_PARENT_PROCESS);
			Console.WriteLine (USAGE_MSG);
			Console.WriteLine ();
			Console.WriteLine ("Options:");
			p.WriteOptionDescriptions (Console.Out);
			Console.WriteLine ();
			Console.WriteLine ("<exit> can be a pin number or \"all\" to switch all pins at once");
			Console.WriteLine ();
		}
	}
}
