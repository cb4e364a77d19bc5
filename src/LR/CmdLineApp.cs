using System;
using System.IO;

namespace LR.App {
	/// <summary>
	/// Splits the options from the operands, prints the usage and runs <see cref="Main"/>.
	/// </summary>
	public abstract class CmdLineApp {
		protected string[] m_opttail;

		protected abstract string[] UsageLines { get; }

		protected abstract int Main();

		protected TextWriter StdOut {
			get { return Console.Out; }
		}

		public int Enter(string[] args) {
			int argx = 0;
			// No options are declared: "--" ends them, and any other is an error.
			if (args.Length > 0 && args[0].Length > 1 && args[0][0] == '-') {
				if (args[0] != "--") {
					this.Usage();
					return 2;
				}
				argx = 1;
			}
			this.m_opttail = args[argx..];
			return this.Main();
		}

		protected void Usage() {
			foreach (string line in this.UsageLines) {
				Console.Error.WriteLine(line);
			}
		}
	}
}
