/*
 * Each test runs App through CmdLineApp.Enter, checking the exit code and returning only what it
 * wrote to standard output. Standard error collects in one shared writer, so usage text can be
 * checked afterwards.
 */
using System;
using System.IO;
using Xunit;

namespace Shell.NET.Basename {
	public class AppTest {
		/// <summary>
		/// xUnit creates a new instance for each test, so this error writer starts empty in every
		/// test.
		/// </summary>
		private StringWriter m_err = new StringWriter();

		private string Run(int code, params string[] args) {
			StringWriter outw = new StringWriter();
			Console.SetOut(outw);
			Console.SetError(this.m_err);
			Assert.Equal(code, new App().Enter(args));
			return outw.ToString();
		}

		[Fact]
		public void StripsDirectory() {
			Assert.Equal("libz.so\n", this.Run(0, "/usr/lib/libz.so"));
			Assert.Equal("lib\n", this.Run(0, "/usr/lib//"));
			Assert.Equal("/\n", this.Run(0, "/"));
		}

		[Fact]
		public void StripsLastArgumentAsSuffixFromEveryName() {
			Assert.Equal("a\nb\n", this.Run(0, "src/a.cs", "lib/b.cs", ".cs"));
		}

		[Fact]
		public void ReplacesSuffixAfterEquals() {
			Assert.Equal("a.tar.tgz\n", this.Run(0, "pkg/a.tar.gz", ".gz=.tgz"));
			Assert.Equal("a\n", this.Run(0, "dir/a=x", "=x"));
			// ".gz" is not at the end of "a.gz.bak", so the name passes through unchanged.
			Assert.Equal("a.gz.bak\n", this.Run(0, "a.gz.bak", ".gz=.tgz"));
		}

		private const string USAGE = "usage: Basename [options] filename+ [suffix]\n";

		[Fact]
		public void UsageWithoutFilename() {
			Assert.Equal("", this.Run(2));
			Assert.Equal(USAGE, this.m_err.ToString());
		}

		[Fact]
		public void OptionPrintsUsageButDoubleDashAndDashAreOperands() {
			Assert.Equal("", this.Run(2, "-v", "a"));
			Assert.Equal(USAGE, this.m_err.ToString());
			// "--" ends option parsing and "-v" becomes an operand; a lone "-" is an operand too,
			// since Enter treats only dash arguments longer than one character as options.
			Assert.Equal("-v\n", this.Run(0, "--", "-v"));
			Assert.Equal("-\n", this.Run(0, "-"));
		}
	}
}
