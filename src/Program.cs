/*
 * Prints the last path component of each filename argument, optionally swapping a trailing suffix
 * for a replacement. Main splits the arguments into filenames and an optional final "suffix" or
 * "suffix=replacement" argument, then calls Basename once per filename, writing one line each.
 */
using System;
using System.IO;

namespace Shell.NET.Basename {
	public class App : LR.App.CmdLineApp {

		[STAThread]
		static void Main(string[] args) {
			LR.App.CmdLineApp app = new App();
			Environment.Exit(app.Enter(args));
		}
		//-----------------------------------------
		protected override string[] UsageLines {
			get { return new string[] {
				"usage: Basename [options] filename+ [suffix]",
			}; }
		}

		protected override int Main() {
			
			if (this.m_opttail == null || this.m_opttail.Length < 1) {
				this.Usage();
				return 2;
			}
			// With two or more arguments the last is always the suffix, so a lone argument is only
			// a filename.
			int endfnx = this.m_opttail.Length - 1;
			string pattern = "";
			string replstr = "";
			if (this.m_opttail.Length > 1) {
				pattern = this.m_opttail[this.m_opttail.Length - 1];
				--endfnx;
				int eqx = pattern.IndexOf('=');
				if (eqx > 0) {
					replstr = pattern.Substring(eqx + 1);
					pattern = pattern.Substring(0, eqx);
				}
			}
			for (int fnx = 0; fnx <= endfnx; fnx++) {
				Basename(this.m_opttail[fnx], pattern, replstr);
			}
			return 0;
		}

		private void Basename(string fname, string patt, string repl) {
			string fcopy = fname.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			int sepx;
			sepx = fcopy.LastIndexOfAny(new char[] {
				Path.DirectorySeparatorChar,
				Path.AltDirectorySeparatorChar,
			});
			// A name made only of separators, such as "/", trims to empty and is printed
			// unchanged.
			if (fcopy != "") {
				fname = fcopy.Substring(sepx + 1);
			}
			if (!patt.Equals("")) {
				if (fname.EndsWith(patt, StringComparison.Ordinal)) {
					// Example: "dir/b.txt/" with ".txt=.md" trims to "dir/b.txt", keeps "b.txt",
					// and prints "b.md".
					fname = fname.Substring(0, fname.Length - patt.Length) + repl;
				}
			}
			this.StdOut.WriteLine("{0}", fname);
		}

	}
}
