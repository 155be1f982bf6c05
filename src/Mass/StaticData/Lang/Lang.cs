/*
 * Static translation table keyed by the simplified Chinese text. In each entry the key equals its
 * zh_Hans value, and the other fields hold the same text under each language code. A caller looks
 * up the Chinese string it would show and reads the field for the current language. The table is
 * built once, on first access to Lang, and is shared across the process. Keys must be unique, but
 * values need not be. "关注" and "我的关注" both give "Following" in en, and "邀请组队" and "邀请加入" both give
 * "Invite".
 */
using System.Collections.Generic;
using UnityEngine;

namespace Mass.StaticData.Lang
{
    /// <summary>
    /// Data is a public, non-readonly static field, so code can add or replace entries at runtime
    /// and all readers see the change. Only the static field is used here, so no instance of Lang
    /// is needed.
    /// </summary>
    public class Lang
    {
        /// <summary>
        /// Keys are matched with the default ordinal, case-sensitive comparer, so a lookup must use
        /// the exact characters. For example, the full-width comma in "是否退出当前游戏，进入" cannot be
        /// replaced by an ASCII comma. Some values contain a %s placeholder. String.Format does not
        /// recognize %s, so a caller has to substitute it another way, such as Replace("%s", name).
        /// The substitution has to happen on the translated string, because the placeholder moves
        /// between languages: for "请求加入%s队伍" the name goes mid-sentence in zh_Hans but before "'s
        /// team." in en. A duplicate key would make Add throw while the type initializes.
        /// </summary>
        public static Dictionary<string, LangItem> Data = new Dictionary<string, LangItem>
        {
            { "我的关注", new LangItem{
                zh_Hans = "我的关注",
                zh_Hant = "我的關注",
                en = "Following",
                jp = "私の懸念",
                kr = "내 관심사",
                fr = "Ma préoccupation",
                de = "Meine Sorge",
                pb = "Mi preocupacion",
                ru = "Моя забота",
                es = "Minha preocupação",
                th = "ความกังวลของฉัน",
                vn = "Mối quan tâm của tôi"
            }

            },
            { "我的粉丝", new LangItem{
                zh_Hans = "我的粉丝",
                zh_Hant = "我的粉絲",
                en = "My Fans",
                jp = "私のファン",
                kr = "내 팬",
                fr = "Mes fans",
                de = "Meine Fans",
                pb = "Mis fans",
                ru = "Мои поклонники",
                es = "Meus fãs",
                th = "แฟน ๆ ของฉัน",
                vn = "Người hâm mộ của tôi"
            }

            },
            { "好友", new LangItem{
                zh_Hans = "好友",
                zh_Hant = "好友",
                en = "Friends",
                jp = "フレンド",
                kr = "친구",
                fr = "Ami",
                de = "Freund",
                pb = "Amigo",
                ru = "друзья",
                es = "Amigo",
                th = "เพื่อน",
                vn = "Bạn bè"
            }

            },
            { "队伍", new LangItem{
                zh_Hans = "队伍",
                zh_Hant = "隊伍",
                en = "Team",
                jp = "チーム",
                kr = "팀",
                fr = "Équipe",
                de = "Mannschaft",
                pb = "Equipo",
                ru = "контингент",
                es = "Equipe",
                th = "ในภายหน้า",
                vn = "Đội"
            }

            },
            { "发现", new LangItem{
                zh_Hans = "发现",
                zh_Hant = "發現",
                en = "Discover",
                jp = "ディスカバー",
                kr = "발견",
                fr = "Découvrir",
                de = "Entdecken",
                pb = "Descubrir",
                ru = "открытие",
                es = "Descubra",
                th = "การค้นพบ",
                vn = "Khám phá"
            }

            },
            { "水星精灵", new LangItem{
                zh_Hans = "水星精灵",
                zh_Hant = "水星精靈",
                en = "Mercury Elf",
                jp = "水銀エルフ",
                kr = "수성 엘프",
                fr = "Mercure elfe",
                de = "Mercury Elf",
                pb = "Elfo de mercurio",
                ru = "Эльф Меркурия",
                es = "Elfo Mercúrio",
                th = "พุธเอลฟ์",
                vn = "Thủy tinh Elf"
            }

            },
            { "在线", new LangItem{
                zh_Hans = "在线",
                zh_Hant = "在線",
                en = "Online ",
                jp = "オンライン",
                kr = "온라인",
                fr = "En ligne",
                de = "Online",
                pb = "En linea",
                ru = "Интернет",
                es = "Online",
                th = "ออนไลน์",
                vn = "Trực tuyến"
            }

            },
            { "离线", new LangItem{
                zh_Hans = "离线",
                zh_Hant = "離線",
                en = "Offline ",
                jp = "オフライン",
                kr = "오프라인",
                fr = "Hors ligne",
                de = "Offline",
                pb = "Fuera de linea",
                ru = "Offline",
                es = "Off-line",
                th = "ออฟไลน์",
                vn = "Ngoại tuyến"
            }

            },
            { "小时", new LangItem{
                zh_Hans = "小时",
                zh_Hant = "小時",
                en = "h",
                jp = "時間",
                kr = "시간",
                fr = "Heure",
                de = "Stunde",
                pb = "Hora",
                ru = "час",
                es = "Hora",
                th = "ชั่วโมง",
                vn = "Giờ"
            }

            },
            { "正在玩", new LangItem{
                zh_Hans = "正在玩",
                zh_Hant = "正在玩",
                en = "In a Game",
                jp = "遊ぶ",
                kr = "연주 중",
                fr = "Jouer",
                de = "Spielen",
                pb = "Jugando",
                ru = "Мы играем",
                es = "Jogando",
                th = "เรากำลังเล่น",
                vn = "Đang chơi"
            }

            },
            { "论坛", new LangItem{
                zh_Hans = "论坛",
                zh_Hant = "論壇",
                en = "Forum",
                jp = "フォーラム",
                kr = "포럼",
                fr = "Forum",
                de = "Forum",
                pb = "Foro",
                ru = "форум",
                es = "Fórum",
                th = "ฟอรั่ม",
                vn = "Diễn đàn"
            }

            },
            { "邀请组队", new LangItem{
                zh_Hans = "邀请组队",
                zh_Hant = "邀請組隊",
                en = "Invite",
                jp = "招待チーム",
                kr = "초대 팀",
                fr = "Équipe d'invitation",
                de = "Einladungsteam",
                pb = "Equipo de invitacion",
                ru = "Пригласительный",
                es = "Equipe de convite",
                th = "ทีมงานเชิญ",
                vn = "Nhóm lời mời"
            }

            },
            { "个人信息", new LangItem{
                zh_Hans = "个人信息",
                zh_Hant = "個人信息",
                en = "Personal Info",
                jp = "個人情報",
                kr = "개인 정보",
                fr = "Informations personnelles",
                de = "Persönliche Informationen",
                pb = "Informacion personal",
                ru = "Личная информация",
                es = "Informação pessoal",
                th = "ข้อมูลส่วนบุคคล",
                vn = "Thông tin cá nhân"
            }

            },
            { "置顶消息", new LangItem{
                zh_Hans = "置顶消息",
                zh_Hant = "置頂消息",
                en = "Pinned",
                jp = "トップメッセージ",
                kr = "맨 위 메시지",
                fr = "Top message",
                de = "Top-Nachricht",
                pb = "Mensaje superior",
                ru = "Главное сообщение",
                es = "Mensagem principal",
                th = "ข้อความยอดนิยม",
                vn = "Tin nhắn hàng đầu"
            }

            },
            { "取消关注", new LangItem{
                zh_Hans = "取消关注",
                zh_Hant = "取消關注",
                en = "Unfollow",
                jp = "アンフォロー",
                kr = "팔로우 해제",
                fr = "Se désabonner",
                de = "Nicht folgen",
                pb = "Dejar de seguir",
                ru = "Отписаться",
                es = "Deixar de seguir",
                th = "เลิก",
                vn = "Hủy theo dõi"
            }

            },
            { "消息勿扰", new LangItem{
                zh_Hans = "消息勿扰",
                zh_Hant = "消息勿擾",
                en = "Do Not Disturb",
                jp = "メッセージは妨害しない",
                kr = "메시지는 방해하지 않는다.",
                fr = "Message ne pas déranger",
                de = "Nachricht nicht stören",
                pb = "Mensaje no molestar",
                ru = "Сообщение не беспокоит",
                es = "Mensagem não perturbe",
                th = "ข้อความไม่รบกวน",
                vn = "Tin nhắn không làm phiền"
            }

            },
            { "发送", new LangItem{
                zh_Hans = "发送",
                zh_Hant = "發送",
                en = "Send",
                jp = "送信",
                kr = "보내기",
                fr = "Envoyer",
                de = "Senden",
                pb = "Enviar",
                ru = "послать",
                es = "Enviar",
                th = "ส่ง",
                vn = "Gửi"
            }

            },
            { "换一批", new LangItem{
                zh_Hans = "换一批",
                zh_Hant = "換一批",
                en = "Change",
                jp = "バッチの変更",
                kr = "배치 변경",
                fr = "Changer de lot",
                de = "Charge ändern",
				pb = "Cambiar lote",
                ru = "Изменение партии",
                es = "Alterar lote",
                th = "เปลี่ยนแบทช์",
                vn = "Thay đổi lô"
            }

            },
            { "请搜索ID或名字", new LangItem{
                zh_Hans = "请搜索ID或名字",
                zh_Hant = "請搜索ID或名字",
                en = "Search with ID or name.",
                jp = "IDまたは名前を検索してください",
                kr = "ID 또는 이름을 검색하십시오.",
                fr = "Veuillez rechercher une identité ou un nom",
                de = "Bitte suchen Sie nach ID oder Name",
                pb = "Por favor, busque ID o nombre",
                ru = "Ищите идентификатор или имя",
                es = "Por favor, procure por ID ou nome",
                th = "โปรดค้นหา ID หรือชื่อ",
                vn = "Vui lòng tìm kiếm ID hoặc tên"
            }

            },
            { "点击加载更多", new LangItem{
                zh_Hans = "点击加载更多",
                zh_Hant = "點擊加載更多",
                en = "Tap for More",
                jp = "クリックすると詳細が表示されます",
                kr = "클릭하여 더로드",
                fr = "Cliquez pour charger plus",
                de = "Klicken, um mehr zu laden",
                pb = "Haga clic para cargar más",
                ru = "Нажмите, чтобы загрузить больше",
                es = "Clique para carregar mais",
                th = "คลิกเพื่อโหลดเพิ่มเติม",
                vn = "Nhấp để tải thêm"
            }

            },
            { "%s同意了您的入队申请", new LangItem{
                zh_Hans = "%s同意了您的入队申请",
                zh_Hant = "%s同意了您的入隊申請",
                en = "%s has accepted your team-up request.",
                jp = "あなたの登録申請に合意した%s",
                kr = "%s이 (가) 등록 신청서에 동의했습니다.",
                fr = "%s a accepté votre demande d'inscription",
                de = "%s hat Ihrem Registrierungsantrag zugestimmt",
                pb = "%s accedió a su solicitud de inscripción",
                ru = "%s согласились с заявлением о регистрации",
                es = "%s concordou com o seu pedido de inscrição",
                th = "%s เห็นด้วยกับใบสมัครการลงทะเบียนของคุณ",
                vn = "%s đã đồng ý với đơn đăng ký của bạn"
            }

            },
            { "请求加入%s队伍", new LangItem{
                zh_Hans = "请求加入%s队伍",
                zh_Hant = "請求加入%s隊伍",
                en = "Apply to join %s's team.",
                jp = "%sチームへの参加リクエスト",
                kr = "%s 팀에 가입 요청",
                fr = "Demande de rejoindre l'équipe de %s",
                de = "Fordern Sie an, dem %s-Team beizutreten",
                pb = "Solicitud para unirse al equipo de %s",
                ru = "Запрос на участие в команде %s",
                es = "Pedido para se juntar à equipe %s",
                th = "คำขอเข้าร่วมทีม %s",
                vn = "Yêu cầu tham gia nhóm %s"
            }

            },
            { "您邀请了%s加入队伍", new LangItem{
                zh_Hans = "您邀请了%s加入队伍",
                zh_Hant = "您邀請了%s加入隊伍",
                en = "You have invited %s to your team.",
                jp = "%sさんをチームに招待しました",
                kr = "%s 님을 팀에 초대했습니다.",
                fr = "Vous avez invité %s à rejoindre l'équipe",
                de = "Du hast %s eingeladen, dem Team beizutreten",
                pb = "Invitaste a %s a unirte al equipo.",
                ru = "Вы пригласили %s присоединиться к команде",
                es = "Você convidou %s para participar do time",
                th = "คุณได้เชิญ %s เข้าร่วมทีม",
                vn = "Bạn đã mời %s tham gia nhóm"
            }

            },
            { "同意", new LangItem{
                zh_Hans = "同意",
                zh_Hant = "同意",
                en = "Accept",
                jp = "同意する",
                kr = "동의 함",
                fr = "D'accord",
                de = "Zustimmen",
                pb = "De acuerdo",
                ru = "согласны",
                es = "Concordar",
                th = "เห็นด้วย",
                vn = "Đồng ý"
            }

            },
            { "拒绝", new LangItem{
                zh_Hans = "拒绝",
                zh_Hant = "拒絕",
                en = "Reject",
                jp = "拒否",
                kr = "거절",
                fr = "Rejeter",
                de = "Ablehnen",
                pb = "Rechazar",
                ru = "отказываться",
                es = "Rejeitar",
                th = "ปฏิเสธ",
                vn = "Từ chối"
            }

            },
            { "是否退出当前游戏，进入", new LangItem{
                zh_Hans = "是否退出当前游戏，进入",
                zh_Hant = "是否退出當前遊戲，進入",
                en = "Are you sure you want to exit the current game and enter ",
                jp = "現在のゲームを終了するかどうか、",
                kr = "현재 게임을 종료할지 여부를 입력하십시오.",
                fr = "Si vous voulez quitter le jeu en cours, entrez",
                de = "Um das aktuelle Spiel zu beenden, geben Sie ein",
                pb = "Ya sea para abandonar el juego actual, ingrese",
                ru = "Чтобы выйти из текущей игры, введите",
                es = "Seja para sair do jogo atual, digite",
                th = "จะออกจากเกมปัจจุบันหรือไม่",
                vn = "Cho dù thoát khỏi trò chơi hiện tại, hãy nhập"
            }

            },
            { "邀请加入", new LangItem{
                zh_Hans = "邀请加入",
                zh_Hant = "邀請加入",
                en = "Invite",
                jp = "参加への招待",
                kr = "가입 초대장",
                fr = "Invitation à rejoindre",
                de = "Einladung zum Beitritt",
                pb = "Invitación a unirse",
                ru = "Приглашение присоединиться",
                es = "Convite para se juntar",
                th = "คำเชิญเข้าร่วม",
                vn = "Lời mời tham gia"
            }

            },
            { "关注", new LangItem{
                zh_Hans = "关注",
                zh_Hant = "關注",
                en = "Following",
                jp = "注意",
                kr = "주의",
                fr = "Attention",
                de = "Achtung",
                pb = "Atencion",
                ru = "внимание",
                es = "Atenção",
                th = "ความสนใจ",
                vn = "Chú ý"
            }

            },
            { "粉丝", new LangItem{
                zh_Hans = "粉丝",
                zh_Hant = "粉絲",
                en = "Fans",
                jp = "ファン",
                kr = "팬",
                fr = "Fan",
                de = "Fan",
                pb = "Abanico",
                ru = "Вентиляторы",
                es = "Fã",
                th = "แฟน ๆ",
                vn = "Quạt"
            }

            },
            { "游戏时间", new LangItem{
                zh_Hans = "游戏时间",
                zh_Hant = "遊戲時間",
                en = "Game Time",
                jp = "ゲーム時間",
                kr = "게임 시간",
                fr = "Temps de jeu",
                de = "Spielzeit",
                pb = "Tiempo de juego",
                ru = "Время игры",
                es = "Tempo de jogo",
                th = "เวลาเล่นเกม",
                vn = "Thời gian trò chơi"
            }

            },
            { "游戏总时长", new LangItem{
                zh_Hans = "游戏总时长",
                zh_Hant = "遊戲總時長",
                en = "Total Game Time",
                jp = "ゲームの合計時間",
                kr = "총 게임 시간",
                fr = "Durée totale du jeu",
                de = "Gesamtspieldauer",
                pb = "Duración total del juego",
                ru = "Общая продолжительность игры",
                es = "Duração total do jogo",
                th = "ระยะเวลาเกมทั้งหมด",
                vn = "Tổng thời lượng trò chơi"
            }

            },
            { "上次登陆", new LangItem{
                zh_Hans = "上次登陆",
                zh_Hant = "上次登陸",
                en = "Last Login",
                jp = "最後のログイン",
                kr = "마지막 로그인",
                fr = "Dernière connexion",
                de = "Letzte Anmeldung",
                pb = "Último inicio de sesión",
                ru = "Последний вход",
                es = "Último login",
                th = "เข้าสู่ระบบครั้งล่าสุด",
                vn = "Đăng nhập lần cuối"
            }

            },
            { "加入", new LangItem{
                zh_Hans = "加入",
                zh_Hant = "加入",
                en = "Join",
                jp = "参加する",
                kr = "가입",
                fr = "Rejoindre",
                de = "Beitreten",
                pb = "Unirse",
                ru = "присоединиться",
                es = "Junte-se",
                th = "ร่วม",
                vn = "Tham gia"
            }

            },
            { "昵称", new LangItem{
                zh_Hans = "昵称",
                zh_Hant = "暱稱",
                en = "Nickname",
                jp = "ニックネーム",
                kr = "별명",
                fr = "Surnom",
                de = "Spitzname",
                pb = "Apodo",
                ru = "кличка",
                es = "Apelido",
                th = "ชื่อเล่น",
                vn = "Biệt hiệu"
            }

            },
            { "性别", new LangItem{
                zh_Hans = "性别",
                zh_Hant = "性別",
                en = "Gender",
                jp = "ジェンダー",
                kr = "성",
                fr = "Genre",
                de = "Geschlecht",
                pb = "Género",
                ru = "пол",
                es = "Sexo",
                th = "เพศ",
                vn = "Giới tính"
            }

            },
            { "国家", new LangItem{
                zh_Hans = "国家",
                zh_Hant = "國家",
                en = "Nation",
                jp = "国",
                kr = "국가",
                fr = "Pays",
                de = "Land",
                pb = "País",
                ru = "страна",
                es = "Country",
                th = "ประเทศ",
                vn = "Quốc gia"
            }

            },
            { "签名", new LangItem{
                zh_Hans = "签名",
                zh_Hant = "簽名",
                en = "Signature",
                jp = "署名",
                kr = "서명",
                fr = "La signature",
                de = "Unterschrift",
                pb = "Firma",
                ru = "подпись",
                es = "Assinatura",
                th = "ลายเซ็น",
                vn = "Chữ ký"
            }

            },
            { "更换头像", new LangItem{
                zh_Hans = "更换头像",
                zh_Hant = "更換頭像",
                en = "Change Avatar",
                jp = "アバターを変更する",
                kr = "아바타 변경",
                fr = "Changer d'avatar",
                de = "Ändere den Avatar",
                pb = "Cambiar avatar",
                ru = "Изменить аватар",
                es = "Alterar avatar",
                th = "เปลี่ยน avatar",
                vn = "Thay đổi hình đại diện"
            }

            },
            { "接收上线提醒", new LangItem{
                zh_Hans = "接收上线提醒",
                zh_Hant = "接收上線提醒",
                en = "Receive online prompts",
                jp = "オンラインリマインダーを受信する",
                kr = "온라인 알리미 수신",
                fr = "Recevoir un rappel en ligne",
                de = "Erhalten Sie Online-Erinnerung",
                pb = "Recibir recordatorio en línea",
                ru = "Получать онлайн-напоминание",
                es = "Receba lembrete on-line",
                th = "รับการเตือนความจำออนไลน์",
                vn = "Nhận lời nhắc trực tuyến"
            }

            },
            { "接收游戏邀请", new LangItem{
                zh_Hans = "接收游戏邀请",
                zh_Hant = "接收遊戲邀請",
                en = "Receive game invites",
                jp = "ゲームの招待状を受け取る",
                kr = "게임 초대장 받기",
                fr = "Recevoir des invitations à des jeux",
                de = "Erhalte Spieleinladungen",
                pb = "Recibe invitaciones del juego",
                ru = "Получать приглашения на игру",
                es = "Receba convites para jogos",
                th = "รับคำเชิญเล่นเกม",
                vn = "Nhận lời mời tham gia trò chơi"
            }

            },
            { "接受聊天消息", new LangItem{
                zh_Hans = "接受聊天消息",
                zh_Hant = "接受聊天消息",
                en = "Receive messages",
                jp = "チャットメッセージを受け入れる",
                kr = "채팅 메시지 수락",
                fr = "Accepter les messages de discussion",
                de = "Akzeptiere Chatnachrichten",
                pb = "Aceptar mensajes de chat",
                ru = "Принять сообщения чата",
                es = "Aceitar mensagens de chat",
                th = "ยอมรับข้อความแชท",
                vn = "Chấp nhận tin nhắn trò chuyện"
            }

            },
            { "接受陌生人消息", new LangItem{
                zh_Hans = "接受陌生人消息",
                zh_Hant = "接受陌生人消息",
                en = "Receive messages from strangers",
                jp = "見知らぬニュースを受け入れる",
                kr = "낯선 소식 수락",
                fr = "Accepter les nouvelles des étrangers",
                de = "Akzeptiere fremde Nachrichten",
                pb = "Aceptar noticias de extraños",
                ru = "Примите незнакомые новости",
                es = "Aceite notícias estranhas",
                th = "ยอมรับข่าวแปลกใหม่",
                vn = "Chấp nhận tin tức lạ"
            }
            },
        };


    }

}
