/*
 * Holds the display data for a player as found by a search, and for a related player together with
 * that player's game and team status. Both types keep the data in a MassUserBase and expose it
 * through read-only properties and setters. The relation flags are public fields set by the
 * caller.
 */
using System.Text;

namespace Mass
{
	public class PlayerSearch
	{
		private MassUserBase base_info = new MassUserBase();

		public PlayerSearch(string id, string name, string icon)
		{
			base_info.id.AssignStr(id);
			base_info.name = name;
			base_info.icon = icon;
		}

		public void SetNation(string nation)
		{
			base_info.nation = nation;
		}

		public MassUserBase GetUserBase()
		{
			// Returns the held instance itself, so changes made through it show up in the
			// properties.
			return base_info;
		}

		/// <summary>
		/// The id is stored through AssignStr and read back with GetString.
		/// </summary>
		public string ID { get { return base_info.id.GetString(); } }
        public string Name { get { return base_info.name; } }
        public string Icon { get { return base_info.icon; } }
        public string Flag { get { return base_info.nation; } }
		public bool isFollow;
		public bool isFriend;
	};

	public class PlayerRelation
	{
		private MassUserBase base_info = new MassUserBase();
		private MassStatusBase base_status = new MassStatusBase();

		public PlayerRelation(string id, string name, string icon)
		{
			base_info.id.AssignStr(id);
			base_info.name = name;
			base_info.icon = icon;
		}

		public void SetNation(string nation)
		{
			base_info.nation = nation;
		}

		public void SetName(string name)
		{
			base_info.name = name;
		}

		public void SetIcon(string icon)
		{
			base_info.icon = icon;
		}

		public MassUserBase GetUserBase()
		{
			return base_info;
		}


		public string ID {get { return base_info.id.GetString(); } }
		public string Name { get { return base_info.name; } }
		public string Icon { get { return base_info.icon; } }
		/// <summary>
		/// Picks the playing text when isPlayGames is set, otherwise the offline text.
		/// </summary>
		public string GetPlayStateString()
		{
			if (isPlayGames)
			{
				return "正在玩 Stick Fight !";
			}
			return "离线";
		}


		public void SetGameId(string game_id)
		{
			base_status.gameId = game_id;
		}

		public void SetTeamId(string team_id)
		{
			base_status.teamId = team_id;
		}

		public string GetTeamId()
		{
			return base_status.teamId;
		}

		public string GetGameId()
		{
			return base_status.gameId;
		}
		public bool isFollow;
		public bool isFriend;
		public bool isPlayGames;
	};
}
